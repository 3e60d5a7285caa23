// Needed by 017 (Telbezo.Palplus.PalPlusObjects): its ActivityFactory sets ActivityData.ActivityDescription,
// whose setter is internal to this assembly.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Telbezo.Palplus.PalPlusObjects")]
