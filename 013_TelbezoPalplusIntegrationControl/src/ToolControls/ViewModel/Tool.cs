using System;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.Integration.Controls.ToolControls.ViewModel
{
    /// <summary>
    /// The tool an exchange wizard works on, with the needle type and needle guide type chosen for
    /// it.
    /// </summary>
    public class Tool : ViewModelBase
    {
        private Needle needleType;
        private NeedleGuideTypeOption needleGuidType;

        public Tool(IMachineObjectData machineObject)
        {
            if (machineObject == null)
            {
                throw new ArgumentNullException("machineObject");
            }
            MachineObject = machineObject;
        }

        /// <summary>
        /// The machine object of the tool.
        /// </summary>
        public IMachineObjectData MachineObject { get; private set; }

        public string Name
        {
            get { return MachineObject.Name; }
        }

        public Needle NeedleType
        {
            get { return needleType; }
            set
            {
                needleType = value;
                OnPropertyChanged("NeedleType");
            }
        }

        public NeedleGuideTypeOption NeedleGuidType
        {
            get { return needleGuidType; }
            set
            {
                needleGuidType = value;
                OnPropertyChanged("NeedleGuidType");
            }
        }

        public override string ToString()
        {
            return string.Format("Tool:{0}", Name);
        }
    }
}
