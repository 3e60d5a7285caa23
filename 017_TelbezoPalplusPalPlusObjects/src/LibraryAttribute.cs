namespace Telbezo.Palplus.PalPlusObjects
{
    using System;

    /// <summary>
    /// <see cref="Attribute"/> naming the library entry an activity parameter is tied to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class LibraryAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LibraryAttribute"/> class.
        /// </summary>
        /// <param name="name">The name of the library entry.</param>
        public LibraryAttribute(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// Gets the name of the library entry.
        /// </summary>
        public string Name { get; private set; }
    }
}
