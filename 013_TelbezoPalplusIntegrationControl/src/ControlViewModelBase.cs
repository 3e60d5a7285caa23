namespace Telbezo.Palplus.Integration.Controls
{
    /// <summary>
    /// Base of the view models that show a control configuration of the driver. Setting
    /// ControlConfiguration loads the model from it; SaveModelIntoControlConfiguration writes the
    /// user's changes back.
    /// </summary>
    public abstract class ControlViewModelBase<TConfiguration> : ViewModelBase where TConfiguration : class
    {
        private TConfiguration controlConfiguration;

        public TConfiguration ControlConfiguration
        {
            get { return controlConfiguration; }
            set
            {
                controlConfiguration = value;
                if (value != null)
                {
                    LoadModelFromControlConfiguration();
                }
                OnPropertyChanged("ControlConfiguration");
            }
        }

        protected internal abstract void LoadModelFromControlConfiguration();

        protected internal virtual void SaveModelIntoControlConfiguration()
        {
        }
    }
}
