/*
 * Enumeration options readable by index; IndexOf maps a value back to its index,
 * GetValueByOptionName maps a name to its value, and IsNoneAllowed is settable.
 */
using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    public interface IEnumeration
    {
        IEnumerable<object> EnumValues { get; }
        IEnumerable<string> EnumNames { get; }
        bool IsNoneAllowed { get; set; }
        Object GetEnumValue(int index);
        String GetEnumOptionName(int index);
        Object GetValueByOptionName(string enumOptionName);
        int Count { get; }
        int IndexOf(object value);
    }
}
