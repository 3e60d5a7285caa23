namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Collections.Generic;
   using System.IO;
   using Telbezo.Palplus.Base;
   using Telbezo.Palplus.Base.Mathematics;
   using Telbezo.Palplus.Base.Messaging;
   using Telbezo.Palplus.Base.ParameterFramework;

   /// <summary>
   /// The MachineDataService provides access to the hardware configuration.
   /// </summary>
   /// <remarks>
   /// Note, that with MachineObject the description data will be given.
   /// The machine objects itself will provided by a separate service and
   /// has to be referenced in this service by an machine object reference.
   /// </remarks>
   public interface IMachineDataService : IActivityDataService, IMachineObjectDescriptionDataService, ICapabilityDataService, IService
   {      
      /// <summary>
      /// Indicates a change to a machine object, independent of its type.
      /// </summary>
      /// <value>event handler arguments</value>
      event EventHandler<MachineObjectEventArgs> MachineObjectChanged;

      /// <summary>
      /// Indicates a change to an activity, independent of its type.
      /// </summary>
      /// <value>event handler arguments</value>
      event EventHandler<ActivityEventArgs> ActivityChanged;

      /// <summary>
      /// Returns the name, product, serial number and version information of the system.
      /// </summary>
      ISystemInformation GetSystemInformation();

      /// <summary>
      /// Determins if a machine object with the given reference in available.
      /// </summary>
      /// <param name="reference">reference of machine object to check</param>
      /// <returns>true if a machine object with the given reference is available.</returns>
      bool HasMachineObject(MachineObjectReference reference);

      /// <summary>
      /// Returns the list of all machine objects that has a particular name
      /// </summary>
      /// <param name="name">name of object to find</param>
      IEnumerable<IMachineObjectData> GetMachineObjectByName(string name);

      /// <summary>
      /// Returns the machine object that matches the given path.
      /// The path is starting at the root machine object "Palette".
      /// In case of a ambigous path, the first matching machine object will return, and from the
      /// bottom to the top of the configuration.
      /// </summary>
      /// <param name="pathNames">path of machine objects to find</param>
      IEnumerable<IMachineObjectData> GetMachineObjectByName(IEnumerable<string> pathNames);

      /// <summary>
      /// Gets the path names of a machine object identified by its reference.
      /// The path names start at the root machine object 'Palette'.
      /// One can create the reference later on by calling MachineObjectData.GetReference.
      /// </summary>
      /// <param name="reference">reference of machine object to find</param>
      IEnumerable<string> GetMachineObjectPath(MachineObjectReference reference);

      /// <summary>
      /// Returns the machine object data of either a device or a activity.
      /// In case of an composite, the object returned is not connected to the execution instance and therefore have to be saved first.
      /// </summary>
      /// <param name="objectReference">reference of the machine object for retrieval</param>
      /// <param name="parameterFragment">fragment of object to view</param>
      /// <returns>the machine object data</returns>
      IMachineObjectData GetMachineObject(MachineObjectReference objectReference, ParameterFragment parameterFragment, bool avoidCache);

      /// <summary>
      /// Returns the machine object data of either a device or a activity.
      /// In case of an composite, the object returned is not connected to the execution instance and therefore have to be saved first.
      /// </summary>
      /// <param name="objectReference">reference of the machine object for retrieval</param>
      /// <param name="parameterFragment">fragment of object to view</param>
      /// <returns>the machine object data</returns>
      IMachineObjectData GetMachineObject(MachineObjectReference objectReference, ParameterFragment parameterFragment);

      /// <summary>
      /// Returns the machine object data of either a device or a activity.
      /// In case of an composite, the object returned is not connected to the execution instance and therefore have to be saved first.
      /// </summary>
      /// <param name="objectId">id of the machine object within the database</param>
      /// <param name="parameterFragment">fragment of object to view</param>
      /// <returns>the machine object data</returns>
      IMachineObjectData GetMachineObject(Guid objectId, ParameterFragment parameterFragment);

      /// <summary>
      /// Returns the machine object data of either a device or a activity.
      /// In case of an composite, the object returned is not connected to the execution instance and therefore have to be saved first.
      /// </summary>
      /// <param name="objectReference">reference of the machine object for retrieval</param>
      /// <returns>the machine object data</returns>
      IMachineObjectData GetMachineObject(MachineObjectReference objectReference);

      /// <summary>
      /// Gets the parent of a child object.
      /// </summary>
      /// <param name="childObject">the child object</param>
      /// <param name="parameterFragment">the parameter fragment that will be included</param>
      /// <returns>the parent</returns>
      IMachineObjectData GetMachineObjectParent(IMachineObjectData childObject, ParameterFragment parameterFragment);

      /// <summary>
      /// Save machine object data
      /// </summary>
      /// <param name="machineObjectData">machine object data to save</param>
      void SaveMachineObject(IMachineObjectData machineObjectData);

      /// <summary>
      /// Sets the global coordinate system used by the robot.
      /// </summary>
      void SetTeachingReference(Vector teachingReference);

      /// <summary>
      /// Sets the tool calibration. Note that if the a tool calibration is performed
      /// using the linear axis as rotation center, then the x-parameter of the xyArm
      /// core will be modified too and the call will fail if X is not set.
      /// </summary>
      /// <param name="robotResource">robot resource to calibrate</param>
      /// <param name="machineObjectReference">machine object relating a tool gripper container/tool adapter/xyArm core</param>
      /// <param name="calibration">calibration values</param>
      /// <param name="referencePointId">point 0 or 1</param>
      void SetToolCalibration(RobotResources robotResource, MachineObjectReference machineObjectReference, Vector calibration, int referencePointId);

      /// <summary>
      /// Executes a tool teaching adapter action.
      /// </summary>
      /// <param name="machineObjectReference">machine object reference</param>
      /// <param name="action">the action to execute</param>
      void ExecuteToolTeachingAdapterAction(MachineObjectReference machineObjectReference, ToolTeachingAdapterAction action);

      /// <summary>
      /// Teaches positions. This method use the teaching parameters of the robot arm
      /// Note that this method maps to the arm's TeachPark,
      /// TeachPick, TeachPlace methods of the MachineControlService.
      /// </summary>
      /// <param name="robotResource">The resource to teach</param>
      /// <param name="machineObjectReference">The reference of a tool or arm</param>
      /// <param name="teachPoints">The points to teach</param>
      TeachPositionsData Teach(RobotResources robotResource, MachineObjectReference machineObjectReference, IEnumerable<Vector> teachPoints);

      /// <summary>
      /// Persists the machine configuration.
      /// </summary>
      void PersistMachineConfiguration();

      /// <summary>
      /// Creates a machine object - either supported by a capability or a description.
      /// </summary>
      /// <param name="machineObject">reference of machine object to create</param>
      IMachineObjectData CreateMachineObject(MachineObjectReference machineObject);

      /// <summary>
      /// Creates a machine object with the specified parent
      /// </summary>
      /// <param name="machineObject">reference of machine object to create</param>
      /// <param name="machineObjectParent">reference of machine object to add as a parent</param>
      IMachineObjectData CreateMachineObject(MachineObjectReference machineObject, MachineObjectReference machineObjectParent);

      /// <summary>
      /// Creates a machine object with the specified parent.
      /// </summary>
      /// <param name="machineObject">reference of machine object to create</param>
      /// <param name="machineObjectParent">reference of machine object to add as a parent</param>
      /// <param name="newObjectId">optional given objectId of the machineObject to create</param>
      /// <remarks>If no object id is given, an unique identifier is generated by the backened.
      /// Note, that this method is intended primarily for internal use. For external usage, the create
      /// machine object without a given object id should be used.
      /// </remarks>
      IMachineObjectData CreateMachineObject(MachineObjectReference machineObject, MachineObjectReference machineObjectParent, Nullable<Guid> newObjectId);

      /// <summary>
      /// Copies a machine object.
      /// </summary>
      /// <param name="machineObjectSource">reference of source machine object to copy from</param>
      /// <param name="machineObjectTarget">reference of target machine object to copy to</param>
      /// <remarks>Only target machine objects of type stack drawer are allowed.</remarks>
      IMachineObjectData CopyMachineObject(MachineObjectReference machineObjectSource, MachineObjectReference machineObjectTarget);

      /// <summary>
      /// Copy a IPalPlus down machine object identified by its reference into a vial into a specific indexed position in the stack drawer
      /// of the sample compartment or the cooling station or the lab magazine
      /// </summary>
      /// <param name="target">a stack drawer sample object in sample compartment or lab magazine or cooling station</param>
      /// <param name="index">index of the position in the actual stack drawer</param>
      /// <param name="sampleScopeId">sample scope id</param>
      [Obsolete("Use IActivitySession instead")]
      MachineObjectReference CreateVial(MachineObjectReference target, int index, uint sampleScopeId);

      /// <summary>
      /// Returns a machine object in the context of an activity session with a given scope id, which is required to get the correct status of volatile objects (e.g. samples).
      /// </summary>
      IMachineObjectData GetVolatileObject(MachineObjectReference machineObjectReference, uint sampleScopeId);

      /// <summary>
      /// Returns a machine object in the context of an activity session with a given scope id, which is required to get the correct status of volatile objects (e.g. samples).
      /// </summary>
      IMachineObjectData GetVolatileObject(MachineObjectReference machineObjectReference, ParameterFragment parameterFragment, uint sampleScopeId);

      /// <summary>
      /// Deletes a machine object.
      /// </summary>
      /// <param name="reference">Reference of machine object to delete.</param>
      void DeleteMachineObject(MachineObjectReference reference);

      /// <summary>
      /// Returns all machine objects. The overloads narrow the result by description reference,
      /// choose the parameter fragment to include, and say whether children are included through
      /// recurse.
      /// </summary>
      IEnumerable<IMachineObjectData> GetMachineObjects();

      /// <summary>
      /// Same as the parameterless overload, but only the given parameter fragment is included.
      /// </summary>
      IEnumerable<IMachineObjectData> GetMachineObjects(ParameterFragment parameterFragment);

      /// <summary>
      /// When recurse is true, the children of the listed objects are returned as well.
      /// </summary>
      IEnumerable<IMachineObjectData> GetMachineObjects(ParameterFragment parameterFragment, bool recurse);

      /// <summary>
      /// Returns only the objects that are supported by the given description reference.
      /// </summary>
      IEnumerable<IMachineObjectData> GetMachineObjects(MachineObjectReference descriptionReference, ParameterFragment parameterFragment);

      /// <summary>
      /// Filters by description reference, chooses the parameter fragment and can include children.
      /// </summary>
      IEnumerable<IMachineObjectData> GetMachineObjects(MachineObjectReference descriptionReference, ParameterFragment parameterFragment, bool recurse);

      /// <summary>
      /// Returns the objects supported by the given description reference.
      /// </summary>
      IEnumerable<IMachineObjectData> GetMachineObjects(MachineObjectReference descriptionReference);

      /// <summary>
      /// Returns the machine configuration as reference trees, one tree per root object.
      /// </summary>
      IEnumerable<ITree<MachineObjectReference>> GetMachineObjectTrees();

      /// <summary>
      /// Returns the reference tree rooted at the given machine object.
      /// </summary>
      ITree<MachineObjectReference> GetMachineObjectTree(MachineObjectReference machineObject);

      /// <summary>
      /// Returns the references that are valid values for the given reference parameter of the
      /// given object.
      /// </summary>
      IEnumerable<MachineObjectReference> GetMatchingObjects(MachineObjectReference machineObject, ParameterDescription<MachineObjectReference> referenceParameter);

      /// <summary>
      /// Returns the machine object references related to the given reference.
      /// </summary>
      IEnumerable<MachineObjectReference> GetMachineObjectsReferences(MachineObjectReference reference);

      /// <summary>
      /// Generates an object name for a machine object, to be supported by a description.
      /// </summary>
      /// <param name="descriptionReference">reference of machine object description to create name for</param>
      /// <remarks>Only machine object may be used, which may not have children themselves.</remarks>
      string GenerateObjectName(MachineObjectReference descriptionReference);

      /// <summary>
      /// Gets inaccessible spaces.
      /// </summary>
      IEnumerable<InaccessibleSpaceData> GetObstacles();

      /// <summary>
      /// Gets a value indicating whether the data base services is opened in read only modus or not.
      /// </summary>
      bool IsReadOnly { get; }

      /// <summary>
      /// Gets a value indicating whether backend uses configuration cache or not.
      /// </summary>
      bool UsesConfigurationCache { get; }

      /// <summary>
      /// Sets all parameters of the given machine object tree to its default values.
      /// </summary>
      void ResetMachineObjectParameters(MachineObjectReference machineObjectReference);

      /// <summary>
      /// Sets the given parameters of the whole machine object tree to this default values.
      /// </summary>
      void ResetMachineObjectParameters(MachineObjectReference machineObjectReference, IEnumerable<IParameterDescription> parameters);

      /// <summary>
      /// Imports the templates found in the given directory and returns the machine objects created
      /// from them.
      /// </summary>
      IEnumerable<IMachineObjectData> ImportTemplates(String pathToTemplateDirectory);

      /// <summary>
      /// Register that the given machine objects contain template data.
      /// The machine objects must be devices and must exist in the compartment.
      /// </summary>
      void RegisterTemplates(List<MachineObjectReference> machineObjects);

      /// <summary>
      /// Exports the template data of the given machine objects. These are expected to have been
      /// registered through RegisterTemplates.
      /// </summary>
      void ExportTemplates(List<MachineObjectReference> machineObjects);

      /// <summary>
      /// Imports the device configuration for each of the given machine objects.
      /// </summary>
      void ImportDeviceConfig(List<MachineObjectReference> machineObjects);

      /// <summary>
      /// Exports the device configuration of the given machine objects.
      /// </summary>
      void ExportDeviceConfig(List<MachineObjectReference> machineObjects);

      /// <summary>
      /// Persists the device configuration of the given machine objects.
      /// </summary>
      void PersistDeviceConfig(List<MachineObjectReference> machineObjects);

      /// <summary>
      /// Gets the machine object data version.
      /// </summary>
      /// <returns>version</returns>
      Version GetMachineObjectDataVersion();

      /// <summary>
      /// Switches the given input signal on or off.
      /// </summary>
      void SetSignal(MachineObjectReference inputSignal, bool signalOn);

      /// <summary>
      /// Reset the teach points of all devices, magazines, container adapters and tools with sample holders.
      /// All of these objects will have the existing teach points set to 0 after the command is issued.
      /// </summary>
      void ResetTeachPoints();

      /// <summary>
      /// Resets the teaching parameters and the calibration of all suitable tools.
      /// </summary>
      void ResetTeachingAndCalibration(string robotArmModuleIdentification);

      /// <summary>
      /// Moves the magnet plate of the given stack drawer to the given location.
      /// </summary>
      void SetStackDrawerMagnetPlateLocation(MachineObjectReference stackDrawer, StackDrawerMagnetPlateLocation location);

      /// <summary>
      /// Gets the names of valve drive configuration files registered on the PalPlus server.
      /// </summary>
      String[] GetValveDriveConfigurationFileNames();

      /// <summary>
      /// Saves a valve drive configuration file to the PalPlus server.
      /// </summary>
      void SaveValveDriveConfiguration(String filename, Byte[] data);

      /// <summary>
      /// Gets a valve drive configuration file from the PalPlus server as a Stream/binary data.
      /// </summary>
      Stream GetValveDriveConfiguration(String filename);

      /// <summary>
      /// Deletes a valve drive configuration file from the PalPlus server.
      /// </summary>
      void DeleteValveDriveConfiguration(String filename);

   }
}
