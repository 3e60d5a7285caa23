using System;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Driver;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Spezialized;

using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Configuration
{
	/// <summary>
	/// Keeps the in-memory tray system model in step with the instrument and raises
	/// TraySystemUpdate whenever the model is rebuilt or a tray or container changes.
	/// </summary>
	internal class TraySystemConfiguration
	{
		private static readonly Logger logger = LogManager.GetCurrentClassLogger();
		private readonly IMachineDataService machineDataService = null;
		private TraySystem traySystem = null;
		private TraySystemUpdateMode updateMode = TraySystemUpdateMode.Automatic;
		private readonly TraySystemSlotChangeStateMachine _changeStateMachine = null;
		/// <summary>
		/// Set after a failed or timed-out slot change so the next ReloadTraySystem(bool) reloads
		/// even when not forced.
		/// </summary>
		private bool _needsTobeReloaded = false;

		internal TraySystemConfiguration(IMachineDataService dataService)
		{
			this.machineDataService = dataService;
			this._changeStateMachine = new TraySystemSlotChangeStateMachine(this);
		}

		internal TraySystem TraySystem
		{
			get { return this.traySystem; }
		}


		internal TraySystemUpdateMode UpdateMode
		{
			get { return this.updateMode; }
			set { this.updateMode = value; }
		}

		internal ModuleDataManager ModuleManager { get; set;}

		internal IMachineDataService MachineDataService
		{
			get { return machineDataService; }
		}

		/// <summary>
		/// Only one slot change may run at a time; a second call throws while the first is pending.
		/// </summary>
		internal void ChangeSlot(TraySlot slot, MachineObjectReference trayTypeReference, MachineObjectReference vialTypeReference)
		{
			if (_changeStateMachine.IsPending)
			{
				throw new DriverOperationFailedException("A change Slot operation is already in progress!");
			}

			// The target is registered and the change listener attached before the slot is
			// written, so the confirming event cannot arrive unseen.
			_changeStateMachine.SetTarget(slot, trayTypeReference, vialTypeReference);
			try
			{

				this.TraySystem.ChangeSlot(slot, trayTypeReference, vialTypeReference);
				//NOTE: Write the Slot change _before_ waiting for the automatic slotchange event
				this.TraySystem.Store(this.MachineDataService, slot);
				// in automatic Update Mode: reload the TraySystem right away
				if (this.UpdateMode == TraySystemUpdateMode.Automatic)
				{
					// In Automatic mode no confirmation is awaited; the model is rebuilt from the
					// instrument straight away.
					this.ReloadTraySystem(true);
					_changeStateMachine.Finallize();
				}
				else
				{
					// Manual mode blocks for up to 15 seconds until the matching slot change event
					// arrives.
					if (!_changeStateMachine.Wait())
					{
						logger.Warn("Run into Timeout waiting for SlotChange. Mark TraySystem to be fully reloaded...");
						_needsTobeReloaded = true;
					}

				}
			}
			catch (Exception)
			{
				// Any failure leaves the model in an unknown state, so the next reload is forced
				// before the exception is rethrown.
				_needsTobeReloaded = true;
				throw;
			}
			finally
			{
				// Always detaches the listener and clears the target, on success, timeout or
				// failure alike.
				_changeStateMachine.Finallize();
			}

		}



		internal event EventHandler<TraySystemChangeEventArgs> TraySystemUpdate;

		/// <summary>
		/// Handles a machine object changed Event from the PalPlusBase layer
		/// </summary>
		internal bool HandleMachineObjectChanged(MachineObjectChangedType changeType, IMachineObjectData obj, MachineObjectReference parentReference, out TraySystemChangeEventArgs args)
		{
			args = null;
			var description = obj.MachineObjectDescription;

			// Events for non-tray objects are ignored and still return true.
			if (IsTrayObject(obj.MachineObjectDescription))
			{
				// if ITray, ITrayType, or ITrausContainer has been changed the tray
				// system is probably in the wrong state - do not try to 'repair' the
				// portions of the tray system.
				this.UpdateMode = TraySystemUpdateMode.Automatic;
				logger.Debug("TraySystem object changed:<{0}>{1} Parent={3} Children={2} Obj={3}", changeType, obj.Name, obj.Children != null?obj.Children.Count():0, parentReference!=null?parentReference.ObjectName:"None");
			  
				// While a slot change is pending the model is not patched here; ChangeSlot and the
				// state machine deal with it.
				if (! _changeStateMachine.IsPending) 
				{                    
					// Update the Tray System model if a tray was changed
					if (traySystem == null)
					{
						logger.Debug("HandleMachineObjectChanged: No TraySystem. Reloading the TraySystem ...");
						this.ReloadTraySystem(true);
						// Returns false once the model has been rebuilt, so no tray-specific event
						// is raised for this change.
						return false;
					}
					else
					{
						try
						{
							this.TraySystem.UpdateMachineObjectChanged(this.MachineDataService, changeType, obj, parentReference);
						}
						catch (Exception exc)
						{
							// A failed incremental update falls back to a full forced reload.
							logger.Error("Error TraySystem.UpdateMachineObjectChange! " + exc.Message);
							this.ReloadTraySystem(true);
							return false;
						}
					}

				}
				else
				{
					// ignore this event if there is a slot change pending -
					// the change event handler will take care of the rest.
				}


				// trigger tray system changed event, if necessary
				args = null;
				if (description.HasCapability("ITray"))
				{
					// we do not care about Trays created
					if (changeType == MachineObjectChangedType.MachineObjectCreated)
					{
						return false;
					}

					
					// A deleted or moved tray may no longer be found by its own reference, so the
					// parent slot is tried next.
					TraySlot slot = this.TraySystem.GetSlotOfTray(obj.GetReference());
					if (slot == null && parentReference != null)
					{
						logger.Trace("Slot not found by Reference, using Parent instead." + obj);
						slot = this.TraySystem.GetSlot(parentReference);
					}

					args = new TraySystemChangeEventArgs(changeType, TraySystemAffectedPart.Tray);
					args.Tray = (ITray)this.ModuleManager.UpdateModule(obj);

					if (slot != null)
					{
						args.SlotIndex = slot.Index;
						// SlotIndex and ContainerName stay unset when no slot is found.
						args.ContainerName = slot.TrayContainer.ContainerReference.ObjectName;
					}

				}
				else if (description.HasCapability("TrayContainer"))
				{
					// Containers only raise events when created or deleted; other changes to them
					// raise none.
					if (changeType == MachineObjectChangedType.MachineObjectCreated || changeType == MachineObjectChangedType.MachineObjectDeleted)
					{
						args = new TraySystemChangeEventArgs(changeType, TraySystemAffectedPart.Container);
						args.ContainerName = obj.Name;

					}
				}
				if (args != null)
				{
					if (this.TraySystemUpdate != null)
					{
						this.TraySystemUpdate.Invoke(this, args);
					}
				}
			}
			
			return true;
		}



		/// <summary>
		/// True for trays, tray types, containers and slots; the same test is used by the slot
		/// change listener.
		/// </summary>
		internal static bool IsTrayObject(IMachineObjectDescriptionData obj)
		{
			if (obj.HasCapability("ITray"))
				return true;

			if (obj.HasCapability("ITrayType"))
				return true;

			if (obj.HasCapability("TrayContainer"))
				return true;

			if (obj.HasCapability("ITraySlot"))
				return true;

			return false;
		}

		/// <summary>
		/// Always reloads without regard to the force flag or the 30 s age rule, and raises
		/// TraySystemUpdate. The dataService argument is not used.
		/// </summary>
		internal void ReloadTraySystem(IMachineDataService dataService)
		{
			if (this.traySystem == null)
			{
				this.traySystem = TraySystem.Create(this.MachineDataService);
				_needsTobeReloaded = false;
			}
			else
			{
				this.traySystem.Reload(this.MachineDataService);
				_needsTobeReloaded = false;
			}
            
			if (this.TraySystemUpdate != null)
			{
				this.TraySystemUpdate.Invoke(this, new TraySystemChangeEventArgs());
			}
		}

		internal void ReloadTraySystem()
		{
			this.ReloadTraySystem(false);
		}

		/// <summary>
		/// When the model does not exist yet it is always created, whatever the value of force.
		/// </summary>
		internal void ReloadTraySystem(bool force)
		{
			if (this.traySystem == null)
			{
				this.traySystem = TraySystem.Create(this.MachineDataService);
				_needsTobeReloaded = false;
                
				if (this.TraySystemUpdate != null)
				{
					this.TraySystemUpdate.Invoke(this, new TraySystemChangeEventArgs());
				}
			}
			else
			{

				Exception exc = null;
				try
				{
					if (this.traySystem != null)
					{
						if (_needsTobeReloaded)
						{
							force = true;
						}

						// Reload TraySystem after 30s of last update.
						if (this.UpdateMode == TraySystemUpdateMode.Automatic
							&& !force
							&& DateTime.UtcNow - traySystem.LastUpdated > TimeSpan.FromSeconds(30))
						{
							force = true;
						}

						if (force)
						{
							logger.Trace("Reloading TraySystem.");
							this.traySystem.Reload(this.MachineDataService);

							// If a tray has been added to a slot, but the trays and vails are not lazy loaded
							// into memory, the CachedMachineData will "forget" to load this tray because it is not
							// contained in the cache and No InstrumentObjectChanged event will be sent
							foreach (var slot in this.TraySystem.GetSlotsWithTrays().ToList())
							{
								if (slot.TrayObject != null)
								{
									ModuleManager.UpdateModule(slot.TrayObject);
								}
							}
                    
							if (this.TraySystemUpdate != null)
							{
								this.TraySystemUpdate.Invoke(this, new TraySystemChangeEventArgs());
							}
                    }
						// Cleared even when no reload was needed.
						_needsTobeReloaded = false;
					}
				}
				catch (PalException ex)
				{
					exc = ex;
				}
				catch (TimeoutException ex)
				{
					exc = ex;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					exc = ex;
				}
				// Communication, timeout and Pal errors are only logged and not rethrown, so
				// callers may keep using the old model.
				if (exc != null)
				{
					logger.Error("Error while reloading tray system.", exc);
				}
			}


		}
	}
}
