using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// A workflow: an ordered list of pages (view and model) the user steps through. Derived
    /// classes build the pages in <see cref="UpdatePages"/> and reserve and release the machine in
    /// <see cref="StartWorkflowInternal"/> and <see cref="CloseWorkflowInternal"/>.
    /// </summary>
    public abstract class AbstractScreenWorkflow : IScreenWorkflow
    {
        private readonly List<KeyValuePair<IScreenView, IScreenModel>> pages = new List<KeyValuePair<IScreenView, IScreenModel>>();
        private readonly ControllerBase controller;
        private int activePageIndex;

        protected AbstractScreenWorkflow(ControllerBase controller)
        {
            this.controller = controller;
        }

        public ControllerBase Controller
        {
            get { return controller; }
        }

        public abstract string Name { get; }

        public IMachineObjectData LastSavedOrCheckedMachineObject { get; set; }

        public int LastSavedOrCheckedTeachPoint { get; set; }

        /// <summary>
        /// Gets the number of pages.
        /// </summary>
        public int PageCount
        {
            get { return pages.Count; }
        }

        /// <summary>
        /// Gets the index of the page shown.
        /// </summary>
        public int ActivePageIndex
        {
            get { return activePageIndex; }
        }

        public IScreenModel ActivePage
        {
            get { return GetPage(activePageIndex); }
        }

        /// <summary>
        /// Gets the view of the page shown.
        /// </summary>
        public IScreenView ActivePageView
        {
            get { return activePageIndex >= 0 && activePageIndex < pages.Count ? pages[activePageIndex].Key : null; }
        }

        public bool IsFirstWorkflowPageActive
        {
            get { return activePageIndex == 0; }
        }

        /// <summary>
        /// Gets a value indicating whether the user may go back from the page shown.
        /// </summary>
        public virtual bool CanActivatePreviousPage
        {
            get { return activePageIndex > 0; }
        }

        /// <summary>
        /// Gets the page at the index, or null when there is none.
        /// </summary>
        public IScreenModel GetPage(int index)
        {
            return index >= 0 && index < pages.Count ? pages[index].Value : null;
        }

        public IEnumerable<IScreenModel> GetPages()
        {
            return pages.Select(page => page.Value).ToList();
        }

        protected void AddPage(IScreenView view, IScreenModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            if (controller != null)
            {
                model.Controller = controller;
            }

            pages.Add(new KeyValuePair<IScreenView, IScreenModel>(view, model));
        }

        protected void RemovePage(int index)
        {
            pages.RemoveAt(index);
        }

        public virtual NavigateAction NavigateNext()
        {
            if (activePageIndex + 1 < pages.Count)
            {
                activePageIndex++;
                return NavigateAction.ActivatePage;
            }

            return NavigateAction.CloseWorkflow;
        }

        public virtual NavigateAction NavigatePrevious()
        {
            if (activePageIndex == 0)
            {
                return NavigateAction.CloseWorkflow;
            }

            if (!CanActivatePreviousPage)
            {
                return NavigateAction.NoAction;
            }

            activePageIndex--;
            return NavigateAction.ActivatePage;
        }

        public bool StartWorkflow()
        {
            if (!StartWorkflowInternal())
            {
                return false;
            }

            // No page is active until the controller navigates to the first one (NavigateNext), so
            // the workflow's checks before a page (e.g. a tool is mounted) run for the first page too.
            pages.Clear();
            activePageIndex = -1;
            UpdatePages();
            return true;
        }

        public void CloseWorkflow()
        {
            CloseWorkflowInternal();
        }

        public virtual IMachineObjectData GetNextWorkflowMachineObject()
        {
            return null;
        }

        public virtual IMachineObjectData GetPreviousWorkflowMachineObject()
        {
            return null;
        }

        /// <summary>
        /// Builds the pages.
        /// </summary>
        protected abstract void UpdatePages();

        /// <summary>
        /// Prepares the machine; false leaves the workflow unstarted.
        /// </summary>
        protected abstract bool StartWorkflowInternal();

        /// <summary>
        /// Releases what the start took.
        /// </summary>
        protected abstract void CloseWorkflowInternal();
    }
}
