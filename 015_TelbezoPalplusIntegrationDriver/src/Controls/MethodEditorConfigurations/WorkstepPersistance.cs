using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations
{
    /// <summary>
    /// Workstep persistance class.
    /// </summary>
    [DataContract]
    public class WorkstepPersistance
    {
        /// <summary>
        /// <see cref="Logger"/>
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger(); 

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkstepPersistance" /> class.
        /// </summary>
        internal WorkstepPersistance()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkstepPersistance" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="hashCode">The hash code.</param>
        public WorkstepPersistance(string name, string hashCode)
            : this(name, hashCode, name)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkstepPersistance" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="hashCode">The hash code.</param>
        /// <param name="statusMessage">The status message.</param>
        /// <exception cref="System.ArgumentException">name
        /// or
        /// hashCode</exception>
        public WorkstepPersistance(string name, string hashCode, string statusMessage)
        {
            // Name and hash code must hold at least one non-white-space character; the status
            // message may be null or empty.
            if (StringExtensions.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("name");
            }
            if (StringExtensions.IsNullOrWhiteSpace(hashCode))
            {
                throw new ArgumentException("hashCode");
            }
            this.Name = name;
            this.HashCode = hashCode;
            // The two-argument constructor passes the name as the status message.
            this.StatusMessage = statusMessage;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        [DataMemberAttribute]
        public string Name { get; internal set; }

        /// <summary>
        /// Gets the status message.
        /// </summary>
        /// <value>The status message.</value>
        [DataMemberAttribute]
        public string StatusMessage { get; internal set; }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <value>The hash code.</value>
        [DataMemberAttribute]
        public string HashCode { get; internal set; }

        /// <summary>
        /// Gets the parameter values.
        /// </summary>
        /// <value>The parameter values.</value>
        [DataMemberAttribute]
        public IDictionary<string, object> ParameterValues { get; internal set; }

        /// <summary>
        /// Gets the is value overriden.
        /// </summary>
        /// <value>The is value overriden.</value>
        [DataMemberAttribute]
        public IList<string> IsValueOverriden { get; internal set; }

        /// <summary>
        /// Gets the icon as base64 string.
        /// </summary>
        /// <value>The icon as base64 string.</value>
        [DataMemberAttribute]
        public string IconAsBase64String { get; set; }

        /// <summary>
        /// Gets the step number.
        /// </summary>
        /// <value>The step number.</value>
        [DataMemberAttribute]
        public int StepNumber { get; set; }

        /// <summary>
        /// Sets the parameter values.
        /// </summary>
        /// <param name="parameterValues">The parameter values.</param>
        public void SetParameterValues(IDictionary<string, object> parameterValues)
        {
            if (parameterValues == null)
            {
                // Stored by reference, as with SetOverridenParameters below.
                throw new ArgumentNullException("parameterValues");
            }
            this.ParameterValues = parameterValues;
        }

        /// <summary>
        /// Sets the overriden parameters.
        /// </summary>
        /// <param name="overridenParameterValues">The overriden parameter values.</param>
        public void SetOverridenParameters(IList<string> overridenParameterValues)
        {
            if (overridenParameterValues == null)
            {
                throw new ArgumentNullException("overridenParameterValues");
            }
            this.IsValueOverriden = overridenParameterValues;
        }

        /// <summary>
        /// Sets the icon.
        /// </summary>
        /// <param name="image">The image.</param>
        public void SetIcon(System.Drawing.Image image)
        {
            if (image == null)
            {
                // A null image leaves any icon already stored unchanged.
                return;
            }

            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // Always stored as PNG, whatever format the source image had.
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    ms.Position = 0; 

                    this.IconAsBase64String = Convert.ToBase64String(ms.ToArray());
                }
            }
            catch (SystemException e)
            {
                // Save failures are only logged at debug level, and the previous icon string is
                // kept.
                logger.Debug("Reading icon causes an exception. {0}", e.Message);
            }
        }

        /// <summary>
        /// Gets the icon.
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Image GetIcon()
        {
            // No icon returns null rather than throwing.
            if (StringExtensions.IsNullOrWhiteSpace(this.IconAsBase64String))
            {
                return null;
            }
            try
            {
                byte[] bytes = Convert.FromBase64String(this.IconAsBase64String);
                // The stream is built over the decoded bytes; Write then overwrites them with the
                // same values and moves the position to the end.
                MemoryStream ms = new MemoryStream(bytes, 0, bytes.Length);
                {
                    ms.Write(bytes, 0, bytes.Length);
                    ms.Position = 0;
                    // The image is created while the stream is open; GDI+ may need that stream for
                    // the image's whole lifetime, so the stream is left open for the image.
                    return System.Drawing.Image.FromStream(ms, true);
                }
            }
            catch (SystemException e)
            {
                // Bad base64 or image data is logged and treated as no icon.
                logger.Debug("Reading icon causes an exception. {0}", e.Message); 
            }

            return null;
        }

        /// <summary>
        /// Helper methods used in this class.
        /// </summary>
        private static class StringExtensions
        {
            /// <summary>
            /// Checks whether the given string is <c>null</c> or contains only white space characters.
            /// </summary>
            /// <param name="value">Value to check.</param>
            /// <returns><c>True</c> if all characters contained in the string are white space characters.</returns>
            public static bool IsNullOrWhiteSpace(string value)
            {
                // A null string counts as white space, and so does an empty string.
                if (value != null)
                {
                    for (int i = 0; i < value.Length; i++)
                    {
                        if (!char.IsWhiteSpace(value[i])) 
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }
    }
}
