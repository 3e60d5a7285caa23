namespace Telbezo.Palplus.PalPlusObjects
{
    using System;

    /// <summary>
    /// <see cref="Attribute"/> describing a parameter of a typed activity: its direction, whether it
    /// is optional, its default value expression and its position in the activity's parameter list.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ParameterAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterAttribute"/> class.
        /// </summary>
        /// <param name="direction">The direction of the parameter.</param>
        /// <param name="isOptional">Whether the parameter is optional.</param>
        /// <param name="defaultValue">The default value expression, empty if there is none.</param>
        /// <param name="position">The position of the parameter.</param>
        public ParameterAttribute(DirectionType direction, bool isOptional, string defaultValue, int position)
        {
            this.Direction = direction;
            this.IsOptional = isOptional;
            this.DefaultValue = defaultValue;
            this.Position = position;
        }

        /// <summary>
        /// Gets the direction of the parameter.
        /// </summary>
        public DirectionType Direction { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the parameter is optional.
        /// </summary>
        public bool IsOptional { get; private set; }

        /// <summary>
        /// Gets the default value expression.
        /// </summary>
        public string DefaultValue { get; private set; }

        /// <summary>
        /// Gets the position of the parameter.
        /// </summary>
        public int Position { get; private set; }
    }
}
