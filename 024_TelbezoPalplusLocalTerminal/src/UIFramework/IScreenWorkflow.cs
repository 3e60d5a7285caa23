namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    using Telbezo.Palplus.PalPlusApi;


    /// <summary>
    /// defines an interface implemented by a workflow
    /// </summary>
    public interface IScreenWorkflow
    {
        #region methods

        /// <summary>
        /// Page navigation inside the workflow; each call returns the resulting action.
        /// </summary>
        NavigateAction NavigateNext();

        NavigateAction NavigatePrevious();

        /// <summary>
        /// correspond to StartWorkflow() and StopWorkflow() of ApplicationWorkflow
        /// but defined in UIFramework namespace
        /// </summary>
        bool StartWorkflow();

        /// <summary>
        /// Counterpart of StartWorkflow.
        /// </summary>
        void CloseWorkflow();

        #endregion


        /// <summary>
        /// Workflow name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// gets the screen model type
        /// </summary>
        IScreenModel ActivePage { get; }

        /// <summary>
        /// gets or sets the last teach point checked or used to teach a pipetting tool.
        /// Used to adjust the gear counter to this specific position to resolve
        /// possible gear denomination problems
        /// </summary>
        IMachineObjectData LastSavedOrCheckedMachineObject
        {
            get;
            set;
        }

        /// <summary>
        /// gets or sets the last teachpoint checked or used to teach
        /// </summary>
        int LastSavedOrCheckedTeachPoint
        {
            get;
            set;
        }

        /// <summary>
        /// Machine objects next and previous in the workflow order.
        /// </summary>
        IMachineObjectData GetNextWorkflowMachineObject();

        IMachineObjectData GetPreviousWorkflowMachineObject();
    }
}
