namespace Telbezo.Palplus.Integration.Driver
{
    public interface IDiffObjectChanged : IDiffObject
    {
        /// <summary>
        /// A parameter value of a module has been changed..
        /// </summary>
        IModule Module { get; }
        
        /// <summary>
        /// Describes the parameter value of Module that changed.
        /// </summary>
        ValueChanged ValueChanged { get; }
    }
}
