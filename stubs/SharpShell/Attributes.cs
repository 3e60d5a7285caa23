// Stand-in for SharpShell's SharpShell.Attributes: the attributes that name a shell server's file
// associations, its display name and its kind. SharpShell's registration reads them.
using System;

namespace SharpShell.Attributes
{
    public enum AssociationType
    {
        /// <summary>The class that the file extension's default value names.</summary>
        ClassOfExtension
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class COMServerAssociationAttribute : Attribute
    {
        public COMServerAssociationAttribute(AssociationType associationType, params string[] associations)
        {
            AssociationType = associationType;
            Associations = associations;
        }

        public AssociationType AssociationType { get; }

        public string[] Associations { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DisplayNameAttribute : Attribute
    {
        public DisplayNameAttribute(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PreviewHandlerAttribute : Attribute
    {
    }
}
