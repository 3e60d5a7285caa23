/*
 * Keeps per-call analysis results keyed by each node's Guid Id. Overlap info, resolved procedure
 * declarations and activity descriptions are exposed as live dictionaries that callers fill
 * directly, while call types are private and are reached only through the three methods. A call
 * must be registered with RegisterCallType before IsCallOfType or EnhanceCallType is used on it,
 * because both throw InvalidOperationException for an unknown call.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces;

namespace Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries {
    internal class CallDataRegistry : ICallDataRegistry {
        public IDictionary<Guid, OverlapInfo> OverlapInfos {
            get { return _overlapInfos; }
        }

        public IDictionary<Guid, ProcedureDeclaration> ProcedureDeclarations {
            get { return _procedureDeclarations; }
        }

        public IDictionary<Guid, IActivityDescriptionData> ActivityDescriptions {
            get { return _activityDescriptions; }
        }

        private readonly Dictionary<Guid, OverlapInfo> _overlapInfos = new Dictionary<Guid, OverlapInfo>();
        private readonly Dictionary<Guid, ProcedureDeclaration> _procedureDeclarations = new Dictionary<Guid, ProcedureDeclaration>();
        private readonly Dictionary<Guid, IActivityDescriptionData> _activityDescriptions = new Dictionary<Guid, IActivityDescriptionData>();
        private readonly Dictionary<Guid, CallType> _callTypes = new Dictionary<Guid, CallType>();

        /// <summary>
        /// Overwrites any earlier type for the same call Id, so a second registration replaces the
        /// flags rather than merging them; EnhanceCallType is the way to add flags.
        /// </summary>
        public void RegisterCallType(Call call, CallType type) {
            _callTypes[call.Id] = type;            
        }

        /// <summary>
        /// Bitwise flag test that is true only when every bit of type is set: a stored A|B matches
        /// A, B or A|B, but not A|C.
        /// </summary>
        public bool IsCallOfType(Call call, CallType type) {
            if (call == null || !_callTypes.ContainsKey(call.Id)) {
                throw new InvalidOperationException(string.Format("No type registered for call {0}", call));
            }
            return (_callTypes[call.Id] & type) == type;
        }

        /// <summary>
        /// Ors the extra flags into the stored value, so flags only accumulate here and are never
        /// cleared.
        /// </summary>
        public void EnhanceCallType(Call call, CallType additionalType) {
            if (call == null || !_callTypes.ContainsKey(call.Id)) {
                throw new InvalidOperationException(string.Format("No type registered for call {0}", call));
            }

            CallType currentType = _callTypes[call.Id];

            _callTypes[call.Id] = currentType | additionalType;
        }
    }
}
