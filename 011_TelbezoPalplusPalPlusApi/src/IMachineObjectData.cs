namespace Telbezo.Palplus.PalPlusApi
{
   using System;
   using System.Collections.Generic;
   using System.Xml.Serialization;
   using Telbezo.Palplus.Base;
   using Telbezo.Palplus.Base.Mathematics;
   using Telbezo.Palplus.Base.ParameterFramework;

   /// <summary>
   /// A machine object. 
   /// </summary>
   public interface IMachineObjectData : IParameterContainer, IXmlSerializable
   {
      /// <summary>
      /// Creates an updated instance this object.
      /// </summary>
      /// <returns>the update created</returns>
      IMachineObjectData CreateUpdateObject();

      /// <summary>
      /// Same as the parameterless overload, except that the update object is given the new name.
      /// </summary>
      IMachineObjectData CreateUpdateObject(string newName);

      /// <summary>
      /// Gets the the description name
      /// All machine objects are supported by their object descriptions e.g.
      /// each machine object has a name giving the kind of machine object, e.g.
      /// 'Reader' or 'MicroTiterPlate'. Additionally the machine object may have 
      /// a name instance, e.g. 'AutoLoad1'.
      /// </summary>
      /// <value>descrption name of activity</value>
      string DescriptionName { get; }

      /// <summary>
      /// Gets the description that supports this machine object.
      /// </summary>
      IMachineObjectDescriptionData MachineObjectDescription { get; }

      /// <summary>
      ///   The reference of the object's parent.
      /// </summary>
      MachineObjectReference Parent { get; }

      /// <summary>
      ///   Determines whether a machine object has a parent.
      /// </summary>
      bool HasParent { get; }

      /// <summary>
      ///   Gets the children.
      /// </summary>
      IEnumerable<MachineObjectReference> Children { get; set; }

      /// <summary>
      ///   Gets the identifier of the object.
      /// </summary>
      Guid ObjectId { get; }

      /// <summary>
      /// Gets a value indicating whether the object is in an error state.
      /// </summary>
      bool HasError { get; }

      /// <summary>
      /// Gets the state of the object
      /// </summary>
      DataObjectState ObjectState { get; }

      /// <summary>
      ///   Determines if the parameter with the given name is set by the user.
      /// </summary>
      /// <param name="parameterName">The name of the parameter</param>
      /// <returns>True, if the parameter is set by the user, false if it has its default value.</returns>
      bool IsSet(string parameterName);

      /// <summary>
      ///   Determines whether referenced by the specified reference
      /// </summary>
      /// <returns>
      ///   <c>true</c> if referenced by the specified reference; otherwise, <c>false</c>.
      /// </returns>
      bool IsReferenced(MachineObjectReference reference);

      /// <summary>
      /// Gets the reference of the machine object containing this data.
      /// </summary>
      MachineObjectReference GetReference();

      /// <summary>
      /// Sets the teach points.
      /// </summary>
      void SetTeachPoints(RobotResources robotResource, IEnumerable<Vector> teachpoints);

      /// <summary>
      /// Gets the teach points.
      /// </summary>
      /// <param name="robotResource">The robot resource.</param>
      IEnumerable<Vector> GetTeachPoints(RobotResources robotResource);
   }
}
