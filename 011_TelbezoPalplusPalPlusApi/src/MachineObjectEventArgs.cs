namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using Telbezo.Palplus.Base;

   /// <summary>
   /// Carries a machine object that was added, changed or removed, together with the reference of
   /// its parent.
   /// </summary>
   public class MachineObjectEventArgs : EventArgs
   {
      public MachineObjectEventArgs(IMachineObjectData modifiedMachineObject, MachineObjectReference parent, MachineObjectChangedType changedType)
      {
         ModifiedMachineObject = modifiedMachineObject;
         Parent = parent;
         ChangedType = changedType;
      }

      /// <summary>
      /// Gets the machine object as it is after the change.
      /// </summary>
      public IMachineObjectData ModifiedMachineObject { get; private set; }

      /// <summary>
      /// Gets the reference of the parent of the modified machine object, null for a root.
      /// </summary>
      public MachineObjectReference Parent { get; private set; }

      /// <summary>
      /// Gets the kind of change.
      /// </summary>
      public MachineObjectChangedType ChangedType { get; private set; }

      public override string ToString()
      {
         return String.Format("<MachineObjectEventArgs[{0}] {1} parent:{2}>", ChangedType, ModifiedMachineObject, Parent);
      }
   }

   /// <summary>
   /// Carries an activity description that was added, changed or removed.
   /// </summary>
   public class ActivityEventArgs : EventArgs
   {
      public ActivityEventArgs(IActivityDescriptionData activityDescription, ActivityChangedType changedType)
      {
         ActivityDescription = activityDescription;
         ChangedType = changedType;
      }

      public IActivityDescriptionData ActivityDescription { get; private set; }

      public ActivityChangedType ChangedType { get; private set; }
   }

   /// <summary>
   /// The kinds of change of an activity description.
   /// </summary>
   public enum ActivityChangedType
   {
      Added,
      Changed,
      Removed
   }
}
