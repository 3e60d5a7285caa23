using System;
using System.Text;
using System.Reflection;


namespace Telbezo.Palplus.Integration.Driver.Apps
{
    /// <summary>
    /// This attribute defines how a PalAppArguments property is written into the argument line.
    /// At the moment the only variable is the "WithoutName", which is default false.
    /// If the WithoutName is set to true, then the property format is like "ValueOfProperty".
    /// <para>If "WithoutName" is set to false (default), then the property format is like "/NameOfProperty=ValueOfProperty".</para>
    /// <para>Properties without this attribute are not written.</para>
    /// </summary>
    class PalAppArgumentAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of <see cref="PalAppArgumentAttribute"/> with default values
        /// </summary>
        public PalAppArgumentAttribute ()
        {
            WithoutName = false;
        }

        /// <summary>
        /// Whether the value is written without the property name, defaults to false
        /// </summary>
        public bool WithoutName { get; set; }
    }

    /// <summary>
    /// Base for companion tool arguments; ToString turns every public property marked with
    /// PalAppArgumentAttribute into one command line.
    /// </summary>
    public abstract class PalAppArguments
    {

        public abstract string AppName { get; }

        /// <summary>
        /// Each subclass passes itself to the initializer so the matching overload fills in its own
        /// values.
        /// </summary>
        internal abstract void Init (IPalAppArgumentInitializer initializer);

        /// <summary>
        /// Custom argument passed to the application as it is
        /// </summary>
        [PalAppArgumentAttribute(WithoutName = true)]
        public string CustomArgument
        {
            get;
            set;
        }

        /// <summary>
        /// String representation of the arguments for passing to an application
        /// </summary>
        /// <returns>A string containing the start argument line.</returns>
        public override string ToString ()
        {
            StringBuilder builder = new StringBuilder ();

            //Builds the start argument line of the application
            foreach (PropertyInfo property in GetType().GetProperties ())
            {
                object val = property.GetValue (this, null);
                string valString = val != null ? val.ToString() : null;

                // Null and empty values are left out entirely, so an unset property adds nothing
                // to the line.
                if (!string.IsNullOrEmpty(valString))
                {
                    // The attribute is looked up with inherit set, so overrides such as PipeName
                    // keep the marking of the abstract base property.
                    PalAppArgumentAttribute att = Attribute.GetCustomAttribute(property, typeof(PalAppArgumentAttribute), true) as PalAppArgumentAttribute;
                    if (att != null)
                    {
                        // Values are wrapped in quotes but embedded quotes are not escaped; for
                        // example CDSType "X" gives /CDSType="X", and a bare argument gives "X".
                        builder.Append(att.WithoutName ? string.Format("\"{0}\"", valString) : string.Format("/{0}=\"{1}\"", property.Name, valString));
                        builder.Append(" ");
                    }
                }
            }

            //Remove the last whitespace before returning
            if (builder.Length > 0)
                builder.Remove(builder.Length - 1, 1);

            return builder.ToString ();
        }
    };
    
    /// <summary>
    /// defines a named pipe for arguments
    /// </summary>
    public abstract class PalAppNamedPipeStreamTransferArguments : PalAppArguments
    {
        /// <summary>
        /// gets the pipe name connector
        /// </summary>
        [PalAppArgumentAttribute]
        public abstract string PipeName
        {
            get;        
        }
    }
}
