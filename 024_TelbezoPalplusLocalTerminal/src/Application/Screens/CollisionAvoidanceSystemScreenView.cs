/*
 * A module parameter view for collision avoidance that builds only the parameter list. It gives
 * the list item for the Timeout parameter a timeout number formatter.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
	public class CollisionAvoidanceSystemScreenView : ModuleScreenView
	{
		private IContainer components;

		public CollisionAvoidanceSystemScreenView()
		{
			InitializeComponent();
			UseScreenControlNavigation = false;
		}

		public ModuleScreenModel ModuleScreenModel
		{
			get { return ScreenModel as ModuleScreenModel; }
		}

		/// <summary>
		/// Overridden so that this screen shows nothing but the parameter view.
		/// </summary>
		protected override void CreateView()
		{
			CreateParameterView();
		}

		protected override void CreateParameterView()
		{
			base.CreateParameterView();

			foreach (var parameter in ModuleScreenModel.Parameters)
			{
				// The list item is located through its data object and must be a
				// NumericListViewItem for the formatter to be set.
				if (parameter.Name.Equals("Timeout"))
				{
					((ParameterList.Items.FirstOrDefault(item => item.DataObject.Equals(parameter))) as
					 NumericListViewItem)
						.Formatter = new TimeoutNumberFormatter();
				}
			}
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
			components = new Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleScreenView));
			ResumeLayout(false);
		}
	}
}
