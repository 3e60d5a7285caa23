/*
 * Snapshot of a machine's state: its operation state, access mode, locked resources,
 * pending-action flags and one ActivityState per robot resource. The per-resource states are added
 * after construction. They feed the derived properties IsMachineIdle, IsMachineIdleOrWaiting and
 * IndicatorState, which in turn take part in equality. The object can be written to XML through
 * IXmlSerializable, and GenerateSchema supplies its schema type, but reading back is refused.
 * ToString gives a one-line summary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telbezo.Palplus.Base
{
	[XmlSchemaProvider("GenerateSchema")]
	public sealed class StateDescription : IXmlSerializable
	{
		#region fields

		/// <summary>
		/// Sorted by resource, so the XML and ToString list executors in key order; the capacity of
		/// 2 is only the initial size.
		/// </summary>
		private readonly SortedList<RobotResources, ActivityState> _activityStates;
		private readonly MachineStatePendingAction _pendingActions;
		/// <summary>
		/// A single shared instance; calling AddActivityState on it changes it for every holder.
		/// </summary>
		public static StateDescription EmptyDescription = new StateDescription(MachineOperationState.Off, AccessMode.Shared, RobotResources.None, MachineStatePendingAction.None);

		#endregion
		#region constructor
		
		/// <summary>
		/// Leaves _activityStates null and every property at its default. GetHashCode is the one
		/// member that checks that list for null.
		/// </summary>
		internal StateDescription()
		{
		}

		public StateDescription(MachineOperationState machineOperationState, AccessMode reservationMode, RobotResources lockedResources, MachineStatePendingAction pendingActions)
		{
			_pendingActions = pendingActions;
			LockedResources = lockedResources;
			OperationState = machineOperationState;
			ReservationMode = reservationMode;
			_activityStates = new SortedList<RobotResources, ActivityState>(2);
		}
		#endregion

		#region methods
		/// <summary>
		/// SortedList.Add throws ArgumentException when the resource already has a state, so each
		/// resource can be added once.
		/// </summary>
		public void AddActivityState(RobotResources resource, ActivityState state)
		{
			_activityStates.Add(resource, state);
		}

		public override bool Equals(object obj)
		{
			// An argument that is not a StateDescription becomes null, and the null handling in ==
			// then returns false, because this instance is not null.
			return this == (obj as StateDescription);
		}

		public override int GetHashCode()
		{
			// Hashes the activity states by content, so equal lists give equal hashes.
			var activityHash = _activityStates == null ? 0 : _activityStates.Aggregate(17, (hash, pair) => unchecked(hash * 31 + pair.Key.GetHashCode() * 7 + pair.Value.GetHashCode()));
			return new { OperationState, ReservationMode, activityHash, LockedResources, _pendingActions }.GetHashCode();
		}

		
		#endregion

		#region operators
		/// <summary>
		/// Compares the derived flags, the three stored enums, the executor count and each
		/// executor's state. With equal counts and unique keys, finding every key of state1 in
		/// state2 with the same value means the two sets match.
		/// </summary>
		public static bool operator ==(StateDescription state1, StateDescription state2)
		{
			// if state1 is null (same state? then state1 is null is equal returns true, but if state2 is null, too...)
			if (Object.ReferenceEquals(state1, null) && Object.ReferenceEquals(state2, null))
			{
				// if both are null, they are the same
				return true;
			}
			// if state1 is null and state2 is not (or vice versa)...
			if (Object.ReferenceEquals(state1, null) ^ Object.ReferenceEquals(state2, null))
			{
				// ... this obvious fact is returned.
				return false; // e.g. one is null and one is not
			}

			// Pending actions count only through IndicatorState, and both descriptions must hold
			// the same number of entries with equal values.
			if (state1.IsMachineIdleOrWaiting == state2.IsMachineIdleOrWaiting
				&& state1.IsMachineIdle == state2.IsMachineIdle
				&& state1.IndicatorState == state2.IndicatorState
				&& state1.OperationState == state2.OperationState
				&& state1.ReservationMode == state2.ReservationMode
				&& state1.LockedResources == state2.LockedResources
				&& state1.ActivityExecutorCount == state2.ActivityExecutorCount
			    && state1.ActivityExecutorStates.All(keyValuePair => state2._activityStates.ContainsKey(keyValuePair.Key) &&
																	 state2._activityStates[keyValuePair.Key] == keyValuePair.Value))
			{
				return true;
			}
			return false;
		}

		public static bool operator !=(StateDescription state1, StateDescription state2)
		{

			return !(state1 == state2);

		}

		#endregion

		#region properties
		/// <summary>
		/// All over an empty set is true, so a description with no executors counts as idle, and
		/// the same holds for IsMachineIdle.
		/// </summary>
		public bool IsMachineIdleOrWaiting
		{
			get
			{
				return _activityStates.Values.All(
					state => ((state == ActivityState.Idle) || (state == ActivityState.ActivityWaiting)));
			}
		}

		public bool IsMachineIdle
		{
			get
			{
				return _activityStates.Values.All(
					state => ((state == ActivityState.Idle)));
			}
		}

		/// <summary>
		/// The checks run in priority order, and the first match wins. For example, Off with an
		/// Error pending action yields YellowBlinking, because the Off check comes before the Error
		/// check. BackupRestore needs both the operation state and its pending flag.
		/// </summary>
		public IndicatorState IndicatorState
		{
			get
			{
				if (OperationState == MachineOperationState.ServiceLock)
				{
					return IndicatorState.BlueSlowlyBlinking;
				}
				if (OperationState == MachineOperationState.BackupRestore && (_pendingActions & MachineStatePendingAction.BackupRestore) == MachineStatePendingAction.BackupRestore)
				{
					return IndicatorState.BlueBlinking;
				}
				if ((_pendingActions & MachineStatePendingAction.Teaching) == MachineStatePendingAction.Teaching)
				{
					return IndicatorState.BluePermanent;
				}
				if(OperationState == MachineOperationState.Off)
				{
					return IndicatorState.YellowBlinking;
				}
				if ((_pendingActions & MachineStatePendingAction.Error) == MachineStatePendingAction.Error)
				{
					return IndicatorState.YellowPermanent;
				}
				// GreenBlinking needs ActivityExecution and at least one running executor.
				// Otherwise, including when there are no executors, the result is GreenPermanent.
				if (OperationState == MachineOperationState.ActivityExecution)
				{
					foreach (var keyValuePair in _activityStates)
					{
						if (keyValuePair.Value == ActivityState.ActivityRunning)
						{
							return IndicatorState.GreenBlinking;
						}
					}
				}
				return IndicatorState.GreenPermanent;
			}
		}

		public MachineOperationState OperationState { get; private set; }

		public AccessMode ReservationMode { get; private set; }

		public RobotResources LockedResources { get; private set; }

		public int ActivityExecutorCount
		{
			get
			{
				return _activityStates.Count;
			}
		}

		/// <summary>
		/// Exposes the stored sorted list directly, typed as an enumerable.
		/// </summary>
		public IEnumerable<KeyValuePair<RobotResources, ActivityState>> ActivityExecutorStates
		{
			get
			{
				return _activityStates;
			}
		}

		public bool IsActivityExecution
		{
			get { return OperationState == MachineOperationState.ActivityExecution;}
		}

		public bool IsExclusiveAccess
		{
			get
			{
				return ReservationMode == AccessMode.Exclusive;
			}
		}

	    #endregion

		#region xml serialization

		void IXmlSerializable.ReadXml(XmlReader reader)
		{
			throw new NotSupportedException("Reading from XML not supported.");
		}

		/// <summary>
		/// Attributes have to be written before the child element of the same element. Enums are
		/// written by name, except lockedResources and pendingActions, which are written as
		/// integers. Each executor becomes an ActivityExecutorState element with resourceName and
		/// state attributes.
		/// </summary>
		void IXmlSerializable.WriteXml(XmlWriter writer)
		{
			writer.WriteStartAttribute("machineOperationState");
			writer.WriteValue(OperationState.ToString());
			writer.WriteEndAttribute();
			writer.WriteStartAttribute("reservationMode");
			writer.WriteValue(ReservationMode.ToString());
			writer.WriteEndAttribute();
			writer.WriteStartAttribute("lockedResources");
			writer.WriteValue((int)LockedResources);
			writer.WriteEndAttribute();
			writer.WriteStartAttribute("pendingActions");
			writer.WriteValue((int)_pendingActions);
			writer.WriteEndAttribute();
			writer.WriteStartElement("ActivityExecutorStates");
			foreach (var activityState in _activityStates)
			{
				writer.WriteStartElement("ActivityExecutorState");
				writer.WriteStartAttribute("resourceName");
				writer.WriteValue(activityState.Key.ToString());
				writer.WriteEndAttribute();
				writer.WriteStartAttribute("state");
				writer.WriteValue(activityState.Value.ToString());
				writer.WriteEndAttribute();
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		XmlSchema IXmlSerializable.GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Adds the API schema, and adds the base schema only when no schema for the base namespace
		/// is loaded yet. It then names StateDescriptionType in the API namespace as this class's
		/// type.
		/// </summary>
		public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
		{
			schemaSet.Add(XmlSerialization.PalPlusApiSchema);

			if (schemaSet.Schemas("http://telbezo.ch/pal3/base/v1/").Count == 0)
			{
				schemaSet.Add(XmlSerialization.PalPlusApiBaseSchema);
			}

			return new XmlQualifiedName("StateDescriptionType", "http://telbezo.ch/pal3/api/v1/");
		}

		#endregion

		#region serialization

		/// <summary>
		/// Omits the reservation mode and the pending actions; executors appear as Key:Value pairs
		/// joined by " / ".
		/// </summary>
		public override string ToString()
		{
			var stringBuilder = new StringBuilder();
			stringBuilder.Append("[StateDescription: ");
			stringBuilder.Append("indicatorState=");
			stringBuilder.Append(IndicatorState);
			stringBuilder.Append(", operationState=");
			stringBuilder.Append(OperationState);
			stringBuilder.Append(", lockedResources=");
			stringBuilder.Append(LockedResources);
			stringBuilder.Append(", activityExecutor=");
			stringBuilder.Append(String.Join(" / ", _activityStates.Select(stateEntry => stateEntry.Key + ":" + stateEntry.Value).ToArray()));
			stringBuilder.Append("]");
			return stringBuilder.ToString();
		}

		#endregion
	}
}
