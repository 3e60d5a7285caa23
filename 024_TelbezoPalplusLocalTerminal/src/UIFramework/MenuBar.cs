/*
 * Panel with a Menu button on the left that opens a context menu of user actions, and a button on
 * the right that runs the default action. Actions reach the menu through AddToMenu, nested under
 * named submenus. Each item keeps its action in Tag, which is how refreshing tells actions apart
 * from submenus. Availability, executability and execution go through UserActionManager when one
 * is set, and through the action itself otherwise. The menu is refreshed each time it opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Telbezo.Palplus.LocalTerminal.UIFramework
{
    /// <summary>
    /// The terminal's menu bar: a button opening the screen's actions menu and a button running
    /// the screen's default action.
    /// </summary>
    public class MenuBar : Panel
    {
        private readonly Button menuButton;
        private readonly Button defaultButton;
        /// <summary>
        /// Not a child control, so it is disposed explicitly in Dispose.
        /// </summary>
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        private IUserAction defaultAction;

        public MenuBar()
        {
            Height = 30;
            menuButton = new Button { Dock = DockStyle.Left, Width = 90, Text = "Menu", TabStop = false };
            // Starts disabled and without text until a default action is set.
            defaultButton = new Button { Dock = DockStyle.Right, Width = 130, TabStop = false, Enabled = false };
            menuButton.Click += (sender, args) => ShowActions();
            defaultButton.Click += (sender, args) => ExecuteDefaultAction();
            Controls.Add(menuButton);
            Controls.Add(defaultButton);
        }

        public IUserActionManager UserActionManager { get; set; }

        public void ShowActions()
        {
            // Refreshing before showing makes visibility, enabling and texts reflect the current
            // state. An empty menu is not opened. Items hidden as unavailable still count.
            UpdateMenu();
            if (menu.Items.Count > 0)
            {
                // Opens at the button's top-left corner and grows upward and to the right.
                menu.Show(menuButton, new Point(0, 0), ToolStripDropDownDirection.AboveRight);
            }
        }

        public void CloseMenu()
        {
            menu.Close();
        }

        public void ExecuteDefaultAction()
        {
            // Any open menu is closed before the default action runs.
            CloseMenu();
            if (defaultAction != null)
            {
                Execute(defaultAction);
            }
        }

        public void ClearMenu()
        {
            menu.Items.Clear();
        }

        public void AddSeparator()
        {
            menu.Items.Add(new ToolStripSeparator());
        }

        /// <summary>
        /// Adds the action under the submenus named by the path (compared without case).
        /// </summary>
        public void AddToMenu(IEnumerable<string> path, IUserAction action)
        {
            ToolStripItemCollection items = menu.Items;
            foreach (string name in path ?? Enumerable.Empty<string>())
            {
                // Submenus are matched by text ignoring case, and only among items without a Tag,
                // so an action item with the same text is never reused as a submenu. A missing
                // submenu is added at the end. A null path puts the action at top level.
                var subMenu = items.OfType<ToolStripMenuItem>().FirstOrDefault(item => item.Tag == null && string.Equals(item.Text, name, StringComparison.OrdinalIgnoreCase));
                if (subMenu == null)
                {
                    subMenu = new ToolStripMenuItem(name);
                    items.Add(subMenu);
                }

                items = subMenu.DropDownItems;
            }

            // The action stored in Tag is what UpdateItems reads back. A click runs it through
            // Execute, so the manager is used when one is set.
            var menuItem = new ToolStripMenuItem(action.Text) { Tag = action };
            menuItem.Click += (sender, args) => Execute(action);
            items.Add(menuItem);
        }

        public void SetDefaultAction(IUserAction action)
        {
            defaultAction = action;
            // The button is updated at once, so its text and enabled state follow the new action.
            UpdateDefaultButton();
        }

        /// <summary>
        /// Shows the available actions, enables the executable ones and refreshes their texts.
        /// </summary>
        public void UpdateMenu()
        {
            UpdateItems(menu.Items);
            UpdateDefaultButton();
        }

        /// <summary>
        /// Walks the item tree recursively. Items without an action Tag, such as submenus and
        /// separators, keep their state, but their children are still refreshed.
        /// </summary>
        private void UpdateItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                var action = item.Tag as IUserAction;
                if (action != null)
                {
                    item.Text = action.Text;
                    item.Visible = IsAvailable(action);
                    item.Enabled = IsExecutable(action);
                }

                var subMenu = item as ToolStripMenuItem;
                if (subMenu != null && subMenu.HasDropDownItems)
                {
                    UpdateItems(subMenu.DropDownItems);
                }
            }
        }

        private void UpdateDefaultButton()
        {
            defaultButton.Text = defaultAction != null ? defaultAction.Text : string.Empty;
            // Enabled only when an action is set and it is both available and executable.
            defaultButton.Enabled = defaultAction != null && IsAvailable(defaultAction) && IsExecutable(defaultAction);
        }

        private bool IsAvailable(IUserAction action)
        {
            return UserActionManager != null ? UserActionManager.IsAvailable(action) : action.IsAvailable;
        }

        private bool IsExecutable(IUserAction action)
        {
            return UserActionManager != null ? UserActionManager.IsExecutable(action) : action.IsExecutable;
        }

        private void Execute(IUserAction action)
        {
            if (UserActionManager != null)
            {
                UserActionManager.Execute(action);
            }
            else
            {
                action.Execute();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                menu.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
