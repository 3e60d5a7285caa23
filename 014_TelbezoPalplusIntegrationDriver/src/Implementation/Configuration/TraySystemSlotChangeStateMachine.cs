/*
 * Tracks one slot change at a time for TraySystemConfiguration. SetTarget records the target slot,
 * tray type and vial type, subscribes to machine object change events and resets a wait handle.
 * Wait then blocks until an event shows that slot holding exactly those types. Finallize
 * unsubscribes, releases any waiter and clears the target. Every SetTarget must be paired with a
 * Finallize, because the pending flag and the subscription stay in place until then.
 */
using System;
using System.Linq;
using System.Threading;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Spezialized;

using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Configuration
{
	internal class TraySystemSlotChangeStateMachine
	{
		private static readonly Logger logger = LogManager.GetCurrentClassLogger();
		private readonly TraySystemConfiguration configuration;

		private MachineObjectReference _targetChangedRackType;
		private MachineObjectReference _targetChangedVialType;
		private MachineObjectReference _targetSlot;
		/// <summary>
		/// Created signalled, so Wait returns true at once when no change has been started.
		/// SetTarget resets it, and a matching event or Finallize sets it again.
		/// </summary>
		private readonly ManualResetEvent _changeSlotWaiter = new ManualResetEvent(true);

		private bool _changeSlotPending = false;

		internal TraySystemSlotChangeStateMachine(TraySystemConfiguration configuration)
		{
			this.configuration = configuration;
		}

		public bool IsPending
		{
			get
			{
				lock (this)
				{
					return _changeSlotPending;
				}
			}
		}

		public void SetTarget(TraySlot slot, MachineObjectReference trayTypeReference, MachineObjectReference vialTypeReference)
		{
			if (IsPending)
			{
				throw new DriverOperationFailedException("A change Slot operation is already in progress!");
			}

			lock (this)
			{
				_changeSlotPending = true;
				_changeSlotWaiter.Reset();

				// The handler is attached on each SetTarget and removed only in Finallize. Without
				// Finallize, the pending flag makes every further SetTarget throw.
				configuration.MachineDataService.MachineObjectChanged += machineDataService_SlotChanged;

				_targetSlot = slot.SlotReference;
				_targetChangedRackType = trayTypeReference;
				_targetChangedVialType = vialTypeReference;

			}

			logger.Debug("Start Slot change. Traget:{0} Tray:{1} Vial:{2}", _targetSlot != null ? _targetSlot.ObjectName : null,
													  _targetChangedRackType != null ? _targetChangedRackType.ObjectName : null,
													  _targetChangedVialType != null ? _targetChangedVialType.ObjectName : null);
		}

		public void Finallize()
		{

			lock (this)
			{
				configuration.MachineDataService.MachineObjectChanged -= machineDataService_SlotChanged;
				_changeSlotWaiter.Set();
				_changeSlotPending = false;
				_targetSlot = null;
				_targetChangedRackType = null;
				_targetChangedVialType = null;
			}
		}


		internal bool Wait()
		{
			// Returns true if a matching event or Finallize set the handle within 15 seconds, and
			// false on timeout.
			return _changeSlotWaiter.WaitOne(TimeSpan.FromSeconds(15), false);
		}

		private void machineDataService_SlotChanged(object sender, MachineObjectEventArgs machineObjectEventArgs)
		{
			if (!IsPending)
			{
				logger.Warn("No change slot pending!!");
				return;
			}
			MachineObjectData obj = (MachineObjectData)machineObjectEventArgs.ModifiedMachineObject;
			MachineObjectChangedType changeType = machineObjectEventArgs.ChangedType;
			IMachineObjectDescriptionData description = obj.MachineObjectDescription;
			MachineObjectReference parentReference = machineObjectEventArgs.Parent;

			if (TraySystemConfiguration.IsTrayObject(description))
			{
				logger.Debug("Update Slot:<{0}>{1} Parent={3} Children={2} Obj={4}", changeType, obj.Name,
											obj.Children != null ? obj.Children.Count() : 0, parentReference!=null? parentReference.ObjectName:"None", machineObjectEventArgs);
				

				// trigger tray system changed event, if necessary
				if (description.HasCapability("ITray"))
				{
					// we do not care about Trays created
					if (changeType == MachineObjectChangedType.MachineObjectCreated)
					{
						logger.Trace("skipped : newly created object");
						return;
					}
					// While a tray type is targeted, the deletion of a tray is skipped and never
					// signals completion.
					if (changeType == MachineObjectChangedType.MachineObjectDeleted &&_targetChangedRackType!=null)
					{
						logger.Trace("skipped : delete obj "+obj.Name);
						return;
					}
					

					// The slot is looked up by the tray's own reference first, then by the event's
					// parent reference if that finds nothing.
					TraySlot slot = configuration.TraySystem.GetSlotOfTray(obj.GetReference());
					if (slot == null && machineObjectEventArgs.Parent != null)
					{
						slot = configuration.TraySystem.GetSlot(machineObjectEventArgs.Parent);
					}
					if (slot == null)
					{
						logger.Trace("skipped :slot is empty : target={0}",_targetSlot);
						return;
					}

					// check Slot
					if (!Equals(slot.SlotReference, _targetSlot))
					{
						logger.Trace("skipped :wrong slot {0} || {1}", slot.SlotReference, _targetSlot);
						return;
					}

					// A null target matches only a slot with no tray type, because Equals(null,
					// null) is true. The vial type check below works the same way.
					MachineObjectReference changedRackTypeReference = slot.TrayTypeObject != null ? slot.TrayTypeObject.GetReference() : null;
					if (!Equals(_targetChangedRackType,changedRackTypeReference))
					{
						logger.Trace("skipped :wrong TrayType {0} || {1}", _targetChangedRackType, changedRackTypeReference);
						return;
					}
					
					MachineObjectReference changedVialTypeReference = slot.VialTypeObject != null ? slot.VialTypeObject.GetReference() : null;
					if (!Equals(_targetChangedVialType,changedVialTypeReference))
					{
						logger.Trace("skipped :wrong Vial Type {0} || {1}", _targetChangedVialType, changedVialTypeReference);
						return;
					}

					logger.Debug("Found Match: Slot:{0} Tray:{1} Vial:{2}",_targetSlot != null ? _targetSlot.ObjectName : null,
													  _targetChangedRackType != null ? _targetChangedRackType.ObjectName : null,
													  _targetChangedVialType != null ? _targetChangedVialType.ObjectName : null);

					// Only the wait handle is set here. The pending flag and the subscription stay
					// until Finallize, so later events in the same change are still checked but
					// have no further effect.
					this._changeSlotWaiter.Set();
					

				}
			}
		}
		
	}
}
