/*
 * A WinForms view for the vial position check screen. When the model raises the matching property
 * change, it copies the model's InfoText into the info label, or the title and description into
 * the titled label. It then repaints at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
	public class CheckVialPositionsScreenView : ApplicationScreenViewBase
	{
		private IContainer components;
		private Label infoTextLabel;
		private TitledLabel titledLabel;

		public CheckVialPositionsScreenView()
		{
			InitializeComponent();
			UseScreenControlNavigation = false;
			titledLabel.Font = SmallDefaultFontRegular;
			infoTextLabel.Font = DefaultFontRegular;
			infoTextLabel.UseCompatibleTextRendering = true;
		}

		public CheckVialPositionsScreenModel CheckVialPositionsScreenModel
		{
			get { return ScreenModel as CheckVialPositionsScreenModel; }
		}

		protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Any other property name only triggers the repaint below.
			if (e.PropertyName.Equals("InfoText"))
			{
				infoTextLabel.Text = CheckVialPositionsScreenModel.InfoText;
			}
			else if (e.PropertyName.Equals("TitleText"))
			{
				titledLabel.Title = CheckVialPositionsScreenModel.Title;
				titledLabel.Text = CheckVialPositionsScreenModel.TitleDescription;
			}
			// Update after Invalidate makes the repaint happen now rather than waiting for the
			// next paint message.
			Invalidate();
			Update();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckVialPositionsScreenView));
			infoTextLabel = new Label();
			titledLabel = new TitledLabel();
			SuspendLayout();
			// 
			// infoTextLabel
			// 
			resources.ApplyResources(infoTextLabel, "infoTextLabel");
			infoTextLabel.Name = "infoTextLabel";
			// 
			// titledLabel
			// 
			titledLabel.BackColor = SystemColors.Window;
			resources.ApplyResources(titledLabel, "titledLabel");
			titledLabel.DrawLine = true;
			titledLabel.Name = "titledLabel";
			titledLabel.TabStop = false;
			titledLabel.TextMargin = 3;
			titledLabel.Title = "";
			// 
			// CheckVialPositionsScreenView
			// 
			AutoScaleMode = AutoScaleMode.Inherit;
			Controls.Add(titledLabel);
			Controls.Add(infoTextLabel);
			Name = "CheckVialPositionsScreenView";
			resources.ApplyResources(this, "$this");
			ResumeLayout(false);
		}
	}
}
