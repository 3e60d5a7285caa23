using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;

namespace Telbezo.Palplus.Integration.Controls.ToolStatusControl.ViewModel
{
    /// <summary>
    /// Status of all tools of the configuration, or of the one tool shown when IsOneToolView is
    /// set; the status type chooses the tools of the left head, the right head or all.
    /// </summary>
    public class ToolsStatusViewModel : ControlViewModelBase<ToolsUpdateConfiguration>
    {
        private readonly ObservableCollection<ToolStatusViewModel> tools = new ObservableCollection<ToolStatusViewModel>();
        private bool showUserDescriptions = true;
        private bool hideSamplesLeft;
        private ToolStatusType toolStatusType = ToolStatusType.ShowAllTools;

        public bool IsOneToolView { get; set; }

        public IEnumerable<ToolStatusViewModel> Tools
        {
            get { return tools; }
        }

        /// <summary>
        /// The tools of the chosen status type; in the one-tool view only the first tool.
        /// </summary>
        public IEnumerable<ToolStatusViewModel> VisibleTools
        {
            get
            {
                var visible = tools.Where(IsShown);
                return (IsOneToolView ? visible.Take(1) : visible).ToList();
            }
        }

        public bool ShowUserDescriptions
        {
            get { return showUserDescriptions; }
            set
            {
                showUserDescriptions = value;
                foreach (var tool in tools)
                {
                    tool.ShowUserDescriptions = value;
                }
                OnPropertyChanged("ShowUserDescriptions");
            }
        }

        public bool HideSamplesLeft
        {
            get { return hideSamplesLeft; }
            set
            {
                hideSamplesLeft = value;
                foreach (var tool in tools)
                {
                    tool.HideSamplesLeft = value;
                }
                OnPropertyChanged("HideSamplesLeft");
            }
        }

        public void SetToolStatusTypeMode(ToolStatusType type)
        {
            toolStatusType = type;
            foreach (var tool in tools)
            {
                tool.SetToolStatusTypeMode(type);
            }
            OnPropertyChanged("VisibleTools");
        }

        public void Update(ControlCollectorDataPackage collectorDataPackage)
        {
            foreach (var tool in tools)
            {
                tool.Update(collectorDataPackage);
            }
        }

        protected internal override void LoadModelFromControlConfiguration()
        {
            tools.Clear();
            foreach (var toolConfiguration in ControlConfiguration.ToolUpdateConfigurations)
            {
                var tool = new ToolStatusViewModel(false)
                {
                    ShowUserDescriptions = showUserDescriptions,
                    HideSamplesLeft = hideSamplesLeft
                };
                tool.SetToolStatusTypeMode(toolStatusType);
                tool.ControlConfiguration = toolConfiguration;
                tools.Add(tool);
            }
            OnPropertyChanged("Tools");
            OnPropertyChanged("VisibleTools");
        }

        /// <summary>
        /// With two heads, the left-head type shows the tool of the left head's tool control and
        /// the right-head type the other tools in a head; all tools show otherwise.
        /// </summary>
        private bool IsShown(ToolStatusViewModel tool)
        {
            if (toolStatusType == ToolStatusType.ShowAllTools || ControlConfiguration == null || !ControlConfiguration.IsDualHead)
            {
                return true;
            }
            var configuration = tool.ControlConfiguration;
            var toolData = configuration != null ? configuration.ToolData : null;
            var onLeftHead = toolData != null && toolData.Parent != null && toolData.Parent.ObjectId.Equals(ControlConfiguration.LeftHeadToolControl);
            return toolStatusType == ToolStatusType.ShowLeftHeadTool ? onLeftHead : (tool.IsInHead && !onLeftHead);
        }
    }
}
