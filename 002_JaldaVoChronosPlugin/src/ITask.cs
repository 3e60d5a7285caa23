namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// A task of a schedule. The host creates it with its parameterless constructor, sets its
    /// properties, validates it and runs it.
    /// </summary>
    public interface ITask
    {
        void PreValidate();

        void PostValidate();

        void Execute();

        string GetTaskAction();
    }
}
