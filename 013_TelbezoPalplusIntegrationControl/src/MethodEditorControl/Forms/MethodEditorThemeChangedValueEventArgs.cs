/*
 * Carries the name of one changed theme property to event handlers. The constructor throws
 * ArgumentException when the name is null or empty, and the setter is private, so handlers always
 * get the same non-empty name.
 */
using System;

namespace Telbezo.Palplus.Integration.Controls.MethodEditorControl.Forms
{
    internal class MethodEditorThemeChangedValueEventArgs : EventArgs
    {
        #region Constructors
        public MethodEditorThemeChangedValueEventArgs(string propertyName)
        {
            if (String.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentException("propertyName");
            }

            PropertyName = propertyName;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Name of the Resource that was changed
        /// </summary>
        public string PropertyName
        {
            get;
            private set;
        }

        #endregion
    }
}
