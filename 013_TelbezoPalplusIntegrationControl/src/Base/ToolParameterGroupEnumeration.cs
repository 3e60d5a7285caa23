/*
 * Flags for the General and Details groups; All equals General | Details, so 1 | 2 = 3.
 */
using System;

namespace Telbezo.Palplus.Integration.Controls.Base
{
    [Flags]
    public enum ToolParameterGroupEnumeration
    {
        None = 0,
        General = 1,
        Details = 2,
        All = 3,
    }
}
