// Stand-in for WPF's System.Windows.ResourceDictionary (PresentationFramework): the tray view model
// points one at its compiled XAML resources ("/Assembly;component/path.xaml"). As in WPF, setting
// Source looks the compiled dictionary (path.baml) up in the assembly's .g.resources and fails with
// IOException when it is not there; this stand-in reads no BAML, so the dictionary holds no entries.
using System.Collections;
using System.IO;
using System.Reflection;
using System.Resources;

namespace System.Windows
{
    public class ResourceDictionary
    {
        private Uri source;

        public Uri Source
        {
            get { return source; }
            set
            {
                var path = value.IsAbsoluteUri ? value.AbsolutePath : value.OriginalString;
                var parts = path.TrimStart('/').Split(new[] { ";component/" }, 2, StringSplitOptions.None);
                var assembly = Assembly.Load(parts[0].Split(';')[0]);
                var key = Path.ChangeExtension(parts[1], ".baml").ToLowerInvariant();
                using (var stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".g.resources"))
                {
                    var found = false;
                    if (stream != null)
                    {
                        using (var reader = new ResourceReader(stream))
                        {
                            foreach (DictionaryEntry entry in reader)
                            {
                                found |= key.Equals(entry.Key);
                            }
                        }
                    }
                    if (!found)
                    {
                        throw new IOException(string.Format("Cannot locate resource '{0}'.", parts[1].ToLowerInvariant()));
                    }
                }
                source = value;
            }
        }
    }
}
