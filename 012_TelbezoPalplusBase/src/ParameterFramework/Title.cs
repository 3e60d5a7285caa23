using System;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// An attribute class for annotating UI-enabled enum field declarations.
    /// </summary>
    public class Title : Attribute
    {
        public string Text { get; }

        public Title(string text)
        {
            Text = text;
        }
    }
}
