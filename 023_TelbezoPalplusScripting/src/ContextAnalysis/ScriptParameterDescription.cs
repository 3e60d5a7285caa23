/*
 * Describes a script input parameter by handing every standard setting to the
 * ParameterDescription<T> base and keeping three extra strings (a unit family, a qualified name
 * and a base type), which stay writable after construction.
 */
using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.SchedulerInterface.Interface;

namespace Telbezo.Palplus.Scripting.ContextAnalysis
{
    public sealed class ScriptParameterDescription<T> : ParameterDescription<T>, IScriptParameterDescription<T> where T : IComparable<T>, IEquatable<T>
    {
        private string _unitFamily;
        private string _qualifiedName;
        private string _baseType;

    


        /// <summary>
        /// Being internal, instances come only from code in this assembly. The direction is fixed
        /// to ParameterDirection.Input, so no argument can make an output parameter. The three
        /// extra strings are stored as given, null included.
        /// </summary>
        internal ScriptParameterDescription(string name, string contract, string qualifiedName, string baseType, string displayName, AccessLevels accessLevel, VisibilityLevels visibility, T minValue, T maxValue, T defaultValue, T incrementValue, ParameterAttributes attributes, Unit unit, string unitFamily, Enumeration<T> enumeration, bool hasBounds, bool hasDefault, int sort, Object internalData)
            : base(name, contract, ParameterDirection.Input, displayName, accessLevel, visibility, minValue, maxValue, defaultValue, incrementValue, attributes, unit, enumeration, hasBounds, hasDefault, sort, internalData)
        {
            _qualifiedName = qualifiedName;
            _unitFamily = unitFamily;
            _baseType = baseType;
        }

        public string UnitFamily
        {
            get { return _unitFamily;}
            set { _unitFamily = value;}
        }

        public string QualifiedName
        {
            get { return _qualifiedName; }
            set { _qualifiedName = value; }
        }

        public string BaseType
        {
            get { return _baseType; }
            set { _baseType = value; }
        }
    }
}
