/*
 * Shows the teaching adapter screen. The designer controls hold the title, info text and picture,
 * and property-change notifications from the screen model copy its values into them.
 * Screen-control navigation is switched off and the title uses the small regular font.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    public partial class MountUnmountTeachToolAdapterScreenView : ApplicationScreenViewBase
    {
        public MountUnmountTeachToolAdapterScreenView()
        {
            this.InitializeComponent();

            this.UseScreenControlNavigation =false;

            this.titledLabel.Font = SmallDefaultFontRegular;
            this.infoTextLabel.UseCompatibleTextRendering = true;
        }

        public MountUnmountTeachToolAdapterScreenModel MountUnmountTeachToolAdapterScreenModel
        {
            get { return this.ScreenModel as MountUnmountTeachToolAdapterScreenModel; }
        }

        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Names are matched exactly; notifications with any other name leave the controls
            // unchanged.
            if (e.PropertyName.Equals("InfoText"))
            {
                this.infoTextLabel.Text = this.MountUnmountTeachToolAdapterScreenModel.InfoText;
            }
            else if (e.PropertyName.Equals("TitleText"))
            {
                this.titledLabel.Title = this.MountUnmountTeachToolAdapterScreenModel.Title;
                this.titledLabel.Text = this.MountUnmountTeachToolAdapterScreenModel.TitleDescription;
            }
            else if (e.PropertyName.Equals(MountUnmountTeachToolAdapterScreenModel.TeachingImageChanged))
            {
                var image = this.MountUnmountTeachToolAdapterScreenModel.TeachingImage;
                // A null image keeps whatever the picture box already shows.
                if (image is not null)
                {
                    this.pictureBox.Image = image;
                }
            }
        }
    }
}
