using System;
using System.Collections.Generic;
using Telbezo.Palplus.LocalTerminal.Application.Main;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
	/// <summary>
	/// Screens of this type offer a choice between two or more alternatives,
	/// which are displayed as buttons.
	/// </summary>
    public class ForkableScreenViewModel : InstructionScreenModelBase
        {
		internal const string DefaultSelectionChanged = "DefaultSelectionChanged";
		internal const string SelectablesChanged = "SelectablesChanged";

		#region Properties

		// The default selection los presionar botón
		private int defaultSelection = -1;

		// Los textos que aparecen en cada uno de los botones
		private IList<string> selectorItems;

		public ForkableScreenViewModel( ApplicationWorkflowBase applicationWorkflowBase, 
            string title, string statusText, string infoText )
			: base(applicationWorkflowBase, title, statusText, infoText)
			{
			}

		#region Properties of Bindings
		/// <summary>
		/// Evento que se lanza y viaja hasta que cae en handler (una lambda normalmente). 
        /// No es un evento estático, sino que depende de cada pantalla
		/// </summary>
		public event Action<int> OnItemSelected;

        public int DefaultSelection
			{
			get
				{
				return defaultSelection;
				}
			set
				{
				// The notification is raised on every set, even when the value has not changed.
				defaultSelection = value;
				//The content of the window has changed.
				OnPropertyChanged(DefaultSelectionChanged);
				}
			}

        public IEnumerable<string> SelectorItems
			{
			get
				{
				return selectorItems;
				}
			set
				{
				// The items are copied, so later changes to the caller's collection do not reach
				// the buttons. A null value throws.
				selectorItems = new List<string>(value);
				//The content of the window has changed.
				OnPropertyChanged(SelectablesChanged);
				}
			}
		#endregion

		public void Fork( object sender, string whichWay )
			{
			// IndexOf gives -1 when whichWay is not among the items, and handlers receive that -1.
			// Calling this before SelectorItems has been set throws, because selectorItems is
			// still null.
			var selectedIndex = selectorItems.IndexOf(whichWay);
			if( OnItemSelected != null ) { OnItemSelected(selectedIndex);}
			}
        #endregion

		#region Event Handelers

        /// <summary>
        /// Handler del evento Load. Este handler se dispara cuando la screen ha sido
        /// cargada en memoria, es decir, tenemos a nuestra disposición el objeto de esta clase.
        /// </summary>
        protected override void HandleScreenCreated( object sender, System.EventArgs args)
			{
			base.HandleScreenCreated(sender, args);
			// Both notifications are raised again here so a view that binds after creation picks
			// up values set earlier.
			OnPropertyChanged(SelectablesChanged);
			OnPropertyChanged(DefaultSelectionChanged);
			}

        #endregion
    }
}
