using System;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.SchedulerInterface.Interface
{
    /// <summary>
    /// Description of a script parameter with values of type <typeparamref name="T"/>.
    /// </summary>
    public interface IScriptParameterDescription<T> : IScriptParameterDescription, IParameterDescription<T>
        where T : IComparable<T>, IEquatable<T>
    {
    }
}
