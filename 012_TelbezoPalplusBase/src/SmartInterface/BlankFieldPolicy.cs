using System.Xml.Serialization;

namespace Telbezo.Palplus.Base.SmartInterface
{
    /// <summary>
    /// XmlEnum names are the text read from and written to XML; changing one breaks existing files.
    /// Value 0 is the default.
    /// </summary>
    public enum BlankFieldPolicy
    {
        /// <summary>
        ///Default policy
        /// </summary>
        [XmlEnum(Name = "notAllowed")]
        BlankNotAllowed = 0,
        /// <summary>
        /// Blank must be specified on the memory access
        /// </summary>
        [XmlEnum(Name = "regularValue")]
        BlankAsRegularValue = 1,
        /// <summary>
        /// Use 0xFFFFFFFF to specify that it's blanked
        /// Provide a write only access with value sets to 0xFFFFFFFF
        /// Provide a read access with 0xFFFFFFFF converted to blank
        /// Throw an exception if the value is not compatible with this strategy
        /// </summary>
        [XmlEnum(Name = "useDefault")]
        UseDefaultValueIfBlank = 2
    }
}
