// The view-model tests drive the view models the way the WPF views do (the views do not run under
// Mono); several of the members the views call are internal.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Telbezo.Palplus.Integration.Controls.Tests")]
