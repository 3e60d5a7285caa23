/*
 * Renders the method list model as a list of button items and feeds selection and clicks back to
 * it. Whenever the model raises its MethodList change, the list is rebuilt from the sorted names
 * with one shortened caption per name. The previous selection is then restored by caption when
 * possible. Selecting an item writes its full name into the model's SelectedMethod. Clicking an
 * item calls ShowDetails, which opens the parameter screen for the selected method.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;
using Telbezo.Palplus.LocalTerminal.CustomControls;
using Telbezo.Palplus.LocalTerminal.UIFramework;
using Telbezo.Palplus.Resources;
using NLog;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    public partial class MethodListScreenView : ApplicationScreenViewBase
    {

        private static readonly Logger logger = LogManager.GetLogger(typeof(MethodListScreenView).FullName);

        public MethodListScreenView()
        {
            InitializeComponent();

            UseScreenControlNavigation = false;

            methodListContainer.Font = DefaultFontRegular;
        }


        public MethodListScreenModel MethodListScreenModel
        {
            get
            {
                // Null if the attached screen model is of another type.
                return ScreenModel as MethodListScreenModel;
            }
        }

        private void MethodListContainer_Enter(object sender, EventArgs e)
        {
            // Opens whatever the model currently holds as selected; which item raised the click is
            // not used.
            MethodListScreenModel.ShowDetails();
        }

        private void HandleSelectionChanged(object sender, EventArgs e)
        {
            // An item sender sets the selection to its stored full name, and any other sender
            // clears the selection; an item whose DataObject is not a string leaves the selection
            // unchanged.
            FormattedListViewItem listViewItem = sender as FormattedListViewItem;
            if (listViewItem != null)
            {
                string methodName = listViewItem.DataObject as string;
                if (methodName != null)
                {
                    MethodListScreenModel.SelectedMethod = methodName;
                }
            }
            else
            {
                MethodListScreenModel.SelectedMethod = null;
            }
        }


        protected override void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(MethodListScreenModel.MethodListChanged))
            {
                // The caption of the current selection is remembered so the same entry can be
                // selected again after the rebuild.
                var caption = methodListContainer.SelectedItem != null ? methodListContainer.SelectedItem.Caption : null;
                // Paired with ResumeUpdates at the end of this block, so the list is cleared and
                // refilled while updates are suspended.
                methodListContainer.SuspendUpdates();
                methodListContainer.Clear();

                foreach (string methodName in MethodListScreenModel.MethodList)
                {
                    // Method name design: MethodType.MethodUserName like StandardMethod.MyMethod
                    var methodType = methodName.Split('.').ToList();

                    // Display text is the first segment plus the second in parentheses when
                    // present: "StandardMethod.MyMethod" shows as "StandardMethod (MyMethod)".
                    // Segments after the second are dropped.
                    StringBuilder displayedText = new StringBuilder(methodType[0]);
                    if (methodType.Count > 1)
                    {
                        displayedText.Append(" (");
                        displayedText.Append(methodType[1]);
                        displayedText.Append(")");
                    }

                    // The caption is limited to 35 characters by the formatting helper.
                    string trimmedText = FormattingHelper.TrimString(displayedText.ToString(), 35);
                    var methodListViewItem = new ButtonListViewItem
                    {
                        Caption = trimmedText
                    };

                    methodListViewItem.Click += MethodListContainer_Enter;
                    methodListViewItem.SelectionChanged += HandleSelectionChanged;

                    // The untrimmed full name is kept as the item's data, so a selection passes
                    // the real name to the model rather than the shortened caption.
                    methodListViewItem.DataObject = methodName;
                    methodListContainer.AddItem(methodListViewItem);
                }

                if (caption != null)
                {
                    int i = 0;
                    bool found = false;
                    // The first item with an equal caption is chosen; because captions are trimmed
                    // and drop later segments, different names can share a caption, and the first
                    // of them wins.
                    foreach (FormattedListViewItem item in methodListContainer.Items)
                    {
                        if (item.Caption == caption)
                        {
                            found = true;
                            break;
                        }
                        i++;
                    }

                    if (methodListContainer.Count > 0)
                    {
                        // If the old caption is no longer present, the first item is selected
                        // instead; an empty list gets index -1.
                        methodListContainer.SelectedIndex = found ? i : 0;
                    }
                    else
                    {
                        methodListContainer.SelectedIndex = -1;
                    }
                }
                else
                {
                    // Without a previous selection, the first item is selected whenever the list
                    // is not empty.
                    if (methodListContainer.Count > 0)
                    {
                        methodListContainer.SelectedIndex = 0;
                    }
                }
                methodListContainer.ResumeUpdates(true);
            }
        }

    }
}
