/*
 * Keeps an offline copy of machine-object, activity and capability descriptions together with the
 * machine objects themselves, so they can be read back while no remote service is asked.
 * Descriptions are stored in a DescriptionDataCache, and the activity and machine descriptions
 * also feed two version calculators. Machine objects live in a dictionary keyed by object id and
 * guarded by a read-write lock, and a separate child-to-parent dictionary under its own monitor
 * records the tree. Change events from a remote IMachineDataService are merged in by fetching
 * whatever extra objects they need, and the whole state can be written to and read from XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using NLog;

namespace Telbezo.Palplus.PalPlusApi.Offline
{
    /// <summary>
    /// The children monitor is only taken alone or while the read-write lock is already held, never
    /// the other way round, which keeps the two locks from deadlocking each other.
    /// </summary>
    internal class OfflineDataCache : IXmlSerializable
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof (OfflineDataCache).FullName);

        /// <summary>
        /// Guards machineObjectDataObjects only; the children dictionary is protected separately by
        /// locking on the dictionary itself.
        /// </summary>
        private readonly ReadWriteLock _machineDataObjectsLock = new ReadWriteLock();
        /// <summary>
        /// Each activity description is passed to this calculator with its name, a base version of
        /// 1.0 and its parameter descriptions; GetActivityDataVersion reports its result.
        /// </summary>
        private readonly DescriptionVersionCalculator _activityVersion = new DescriptionVersionCalculator();
        /// <summary>
        /// Same as _activityVersion, but fed from machine-object descriptions and read by
        /// GetMachineObjectDataVersion.
        /// </summary>
        private readonly DescriptionVersionCalculator _machineVersion = new DescriptionVersionCalculator();

        /// <summary>
        /// Holds every description kind; ReadXml and WriteXml hand it the reader or writer first,
        /// so its XML always comes before the MachineObjects element.
        /// </summary>
        internal readonly DescriptionDataCache _descriptionDataCache = new DescriptionDataCache();

        /// <summary>
        /// Contains all MachineObjectDataObjects
        /// Because we have parent and children information in the object we don't have
        /// to redefine the path to find out an object.
        /// </summary>
        private readonly Dictionary<Guid, IMachineObjectData> machineObjectDataObjects = new Dictionary<Guid, IMachineObjectData>();

        /// <summary>
        /// Contains information which object is a child of which object.
        /// One object can only have one parent. Therefore we use a dictionary with Key Child and value Parent.
        /// </summary>
        private readonly Dictionary<Guid, Guid> children = new Dictionary<Guid, Guid>();

        internal OfflineDataCache()
        {
        }

        /// <summary>
        /// Activity descriptions go in first, then machine-object descriptions, then capability
        /// descriptions; an empty sequence simply leaves that kind unchanged.
        /// </summary>
        internal void UpdateDescriptions(IEnumerable<IMachineObjectDescriptionData> machineObjectDescriptions,
                                         IEnumerable<IActivityDescriptionData> activityDescriptions,
                                         IEnumerable<ICapabilityDescriptionData> capabilityDescriptionData)
        {
            UpdateActivityDescriptions(activityDescriptions);
            UpdateMachineObjectDescriptions(machineObjectDescriptions);
            UpdateCapabilityDescriptions(capabilityDescriptionData);
        }

        /// <summary>
        /// True as soon as at least one machine object is cached or the description cache yields
        /// any activity description, so descriptions alone count as loaded.
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                using (_machineDataObjectsLock.ReadLock())
                {
                    return machineObjectDataObjects.Count > 0 ||
                           _descriptionDataCache.GetActivityDescriptions(true).Any();
                }
            }
        }

        /// <summary>
        /// Each part is cleared under its own lock in turn, so a reader running alongside can
        /// briefly see some parts empty and others still filled.
        /// </summary>
        public void Clear()
        {
            _descriptionDataCache.Clear();
            _activityVersion.Clear();
            using (_machineDataObjectsLock.WriteLock())
            {
                machineObjectDataObjects.Clear();
            }
            _machineVersion.Clear();
            lock (children) children.Clear();
        }

        public Version GetActivityDataVersion()
        {
            return _activityVersion.DataVersion;
        }

        public Version GetMachineObjectDataVersion()
        {
            return _machineVersion.DataVersion;
        }

        /// <summary>
        /// Every description is stored in the description cache and also fed to _machineVersion
        /// with a base version of 1.0.
        /// </summary>
        private void UpdateMachineObjectDescriptions(IEnumerable<IMachineObjectDescriptionData> machineObjectDescription)
        {
            Version ver = new Version(1, 0);
            foreach (var desc in machineObjectDescription)
            {
                _descriptionDataCache.UpdateMachineObjectDescription(desc);
                _machineVersion.IncreaseDataVersion(desc.Name, ver, desc.ParameterDescriptions);
            }
        }

        private void UpdateCapabilityDescriptions(IEnumerable<ICapabilityDescriptionData> capabilityDescriptions)
        {
            foreach (var desc in capabilityDescriptions)
            {
                _descriptionDataCache.UpdateCapabilityDescription(desc);
            }
        }

        /// <summary>
        /// Every description is stored in the description cache and also fed to _activityVersion,
        /// keyed by its activity name, with a base version of 1.0.
        /// </summary>
        internal void UpdateActivityDescriptions(IEnumerable<IActivityDescriptionData> activityDescription)
        {
            Version ver = new Version(1, 0);
            foreach (var desc in activityDescription)
            {
                _descriptionDataCache.UpdateActivityDescription(desc);
                _activityVersion.IncreaseDataVersion(desc.ActivityName, ver, desc.ParameterDescriptions);
            }
        }

        /// <summary>
        /// Applies one logged parameter change: the full object is fetched from the remote service,
        /// the single parameter is overwritten locally, and the result replaces the cached copy.
        /// Any exception is logged and swallowed, so a failed update leaves the earlier cached
        /// state in place.
        /// </summary>
        internal void UpdateCacheWithDataLogChange(IMachineDataService remotePalPlusMachineService, DataLogMachineObjectEventArgs args)
        {
            logger.Debug("UpdateCacheWithDataLogChange: {0}", args);

            try
            {
                var machineObjectData = remotePalPlusMachineService.GetMachineObject(args.ObjectReference, ParameterFragment.All);

                var value = args.ParameterValue;
                var pName = args.ParameterName;

                //Updating just the one param
                machineObjectData.SetValue(pName, value);

                // Parameters that came without a ParameterDescription get one from the object's
                // description before the object is stored.
                TryCompleteMachineObjectParameters(machineObjectData);

                // overrideIfExisting is true, so an already cached copy with the same id is
                // replaced.
                UpdateMachineObjects(new[] { machineObjectData }, true);

                // Only tool-handling events carry a second object, the tool, which must be
                // refreshed or removed as well.
                var toolArgs = args as DataLogToolHandlingMachineObjectEventArgs;
                if (toolArgs != null)
                {
                    switch (args.ChangedType)
                    {
                        case MachineObjectChangedType.MachineObjectCreated:
                        case MachineObjectChangedType.MachineObjectModified:
                            if (toolArgs.ToolReference != null)
                            {
                                // For a created or modified tool the tool object is loaded in full
                                // and cached the same way as the main object; a null ToolReference
                                // skips this step.
                                var tool = remotePalPlusMachineService.GetMachineObject(toolArgs.ToolReference,
                                                                                        ParameterFragment.All, true);
                                TryCompleteMachineObjectParameters(tool);
                                UpdateMachineObjects(new[] { tool }, true);
                            }
                            break;
                        case MachineObjectChangedType.MachineObjectDeleted:
                            // On deletion the tool is removed from the cache and from its parent's
                            // child list.
                            DeleteMachineObject(toolArgs.ToolReference.ObjectId);
                            break;
                        default:
                            // Any other change type lands in the catch block below and is only
                            // logged.
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("UpdateCacheWithDataLogChange Error! " + e.Message);
            }
        }

        /// <summary>
        /// Fetches each referenced child from the remote service, caches it under its id and
        /// records parent as its parent in the children map; a child already cached is overwritten.
        /// </summary>
        private void LoadChildObjects(IMachineDataService remotePalPlusMachineService, IMachineObjectData parent, IEnumerable<MachineObjectReference> references)
        {
            foreach (var child in references)
            {
                logger.Trace("Reloading child object :" + child);
                var childData = remotePalPlusMachineService.GetMachineObject(child, ParameterFragment.All);
                using (_machineDataObjectsLock.WriteLock())
                {
                    machineObjectDataObjects[childData.ObjectId] = childData;
                }
                lock (children) children[childData.ObjectId] = parent.ObjectId;
            }
        }

        /// <summary>
        /// Merges a created, modified or deleted object that the event carries in full. Casts to
        /// MachineObjectData throw for other implementations; like every other exception, that is
        /// logged and swallowed.
        /// </summary>
        internal void UpdateCacheWithMachineObjectChange(IMachineDataService remotePalPlusMachineService, MachineObjectEventArgs args)
        {
            logger.Debug("UpdateCacheWithMachineObjectChange " + args);

            try
            {
                MachineObjectData parent = null;
                if (args.Parent != null)
                {
                    // Looks up the parent in the local cache first; it stays null when the parent
                    // is not cached.
                    parent = (MachineObjectData)GetMachineObject(args.Parent.ObjectId);
                }
                var argsModdified = (MachineObjectData)args.ModifiedMachineObject;
                var machineObjectDataReference = argsModdified.GetReference();
                switch (args.ChangedType)
                {
                    // The new object is stored before any linking, so it is cached even if
                    // fetching the parent below fails.
                    case MachineObjectChangedType.MachineObjectCreated:
                        using (_machineDataObjectsLock.WriteLock())
                        {
                            machineObjectDataObjects[argsModdified.ObjectId] = argsModdified;
                        }
                        // An event naming the object as its own parent is not linked, which avoids
                        // a self-loop in the children map.
                        if (args.Parent != null && args.Parent.ObjectId != argsModdified.ObjectId)
                        {
                            if (parent == null)
                            {
                                // A parent missing from the cache is fetched from the remote
                                // service; it is only used to add the child reference and is not
                                // cached itself here.
                                parent =
                                    (MachineObjectData)
                                    remotePalPlusMachineService.GetMachineObject(args.Parent, ParameterFragment.All);
                            }

                            if (parent != null)
                            {
                                TryCompleteMachineObjectParameters(parent);

                                // The Contains check keeps a repeated creation event from adding
                                // the same child reference twice.
                                if (!parent.Children.Contains(machineObjectDataReference))
                                {
                                    parent.AddChild(machineObjectDataReference);
                                }
                            }

                            // The child-to-parent entry is written even when no parent object
                            // could be obtained.
                            lock (children) children[argsModdified.ObjectId] = args.Parent.ObjectId;
                        }

                        // Children that the new object already reports are fetched and cached too,
                        // with the new object recorded as their parent.
                        LoadChildObjects(remotePalPlusMachineService, argsModdified, argsModdified.Children);
                        break;
                    case MachineObjectChangedType.MachineObjectModified:
                        // Alte Version in Cache laden.
                        var currentObj = (MachineObjectData)GetMachineObject(argsModdified.ObjectId);

                        //handle renaming of a object.
                        if (currentObj != null)
                        {
                            // Rename handling runs first and takes its parent link from the
                            // children map, so the parent's reference is updated before the child
                            // lists are compared.
                            if (!Equals(currentObj.Name, argsModdified.Name))
                            {
                                RenameMachineObjectInternal(currentObj, argsModdified, argsModdified.Name);
                            }

                            //find new children of a changed Machine
                            List<MachineObjectReference> newChildren =
                                argsModdified.Children.Except(currentObj.Children).ToList();

                            // newChildren holds references present in the new version but not the
                            // cached one, as decided by MachineObjectReference equality; only
                            // these are fetched remotely.
                            if (newChildren.Any())
                            {
                                logger.Trace("Loading {0} new Children of {1}", newChildren.Count, argsModdified);

                                LoadChildObjects(remotePalPlusMachineService, argsModdified, newChildren);
                            }

                            // References that only the cached version has are treated as removed
                            // and deleted from the cache, including their parent link.
                            List<MachineObjectReference> deletedChildren =
                                currentObj.Children.Except(argsModdified.Children).ToList();

                            foreach (var toDel in deletedChildren)
                            {
                                {
                                    logger.Trace("Removing lost Child {0} from Parent {1}", toDel, currentObj);
                                    DeleteMachineObject(toDel.ObjectId);
                                }
                            }
                        }
                        else
                        {
                            // With no cached version nothing can be compared, so every child is
                            // loaded.
                            logger.Warn("Object {0} was not cached, also reloading all childerens therfore.", argsModdified.ObjectId);
                            LoadChildObjects(remotePalPlusMachineService, argsModdified, argsModdified.Children);
                        }

                        // The single-argument overload overrides, so the modified object replaces
                        // the cached one and its children are re-registered in the children map.
                        UpdateMachineObjects(new[] { argsModdified });
                        break;
                    case MachineObjectChangedType.MachineObjectDeleted:
                        DeleteMachineObject(argsModdified);
                        break;
                }
                // Runs for every change type; for a deleted object this only fills in parameter
                // descriptions on the event's object, which is no longer cached.
                if (argsModdified != null)
                {
                    TryCompleteMachineObjectParameters(argsModdified);
                }
            }
            catch (Exception e)
            {
                logger.Error("UpdateCacheWithMachineObjectChange Error! " + e.Message);
            }
        }

        /// <summary>
        /// Fills in ParameterDescription for each parameter that lacks one, taking it from the
        /// object's MachineObjectDescription by parameter name. Failures are logged and swallowed,
        /// so parameters handled before an exception stay completed.
        /// </summary>
        private void TryCompleteMachineObjectParameters(IMachineObjectData dataObject)
        {
            try
            {
                bool completeDeserializationDone = false;
                foreach (var parameter in dataObject.Parameters)
                {
                    if (parameter.ParameterDescription == null)
                    {
                        var pd = dataObject.MachineObjectDescription.GetParameterDescription(parameter.Name);

                        // A parameter whose name the description does not know is logged and left
                        // without a description; the loop carries on with the rest.
                        if (pd == null)
                        {
                            logger.Error(string.Format("The specified MachineObjectDescription [{0} of {1}] does not contain a ParameterDescription for parameter: ", dataObject.MachineObjectDescription, dataObject.Name) + parameter.Name);
                            continue;
                        }

                        // Marks that at least one parameter was completed, so the debug line below
                        // is written only when something changed.
                        completeDeserializationDone = true;
                        ((IPartialSerialized)parameter).CompleteDeserialization(pd);
                    }
                }

                string s = string.Empty;

                if (completeDeserializationDone)
                {
                    logger.Debug(string.Format("TryCompleteMachineObjectParameters [{0}] completed deserialization.{1}", dataObject.Name, s));
                }
            }
            catch (Exception e)
            {
                logger.Error(string.Format("TryCompleteMachineObjectParameters [{0}] ! ", dataObject.Name) + e.Message);
            }
        }

        /// <summary>
        /// Convenience overload that always overrides existing entries.
        /// </summary>
        internal void UpdateMachineObjects(IEnumerable<IMachineObjectData> machineObjects)
        {
            UpdateMachineObjects(machineObjects, true);
        }

        /// <summary>
        /// Stores the objects, then records each object as the parent of every child it lists. Both
        /// loops enumerate machineObjects, so it is enumerated twice, and each element is cast to
        /// MachineObjectData.
        /// </summary>
        internal void UpdateMachineObjects(IEnumerable<IMachineObjectData> machineObjects, bool overrideIfExisting)
        {
            foreach (MachineObjectData machineObject in machineObjects)
            {
                // The write lock is taken per object, so readers can run between two stored
                // objects.
                using (_machineDataObjectsLock.WriteLock())
                {
                    // With overrideIfExisting false a new id is added and logged; in every other
                    // case the entry is set by indexer, which adds or replaces.
                    if (!overrideIfExisting && !machineObjectDataObjects.ContainsKey(machineObject.ObjectId))
                    {
                        machineObjectDataObjects.Add(machineObject.ObjectId, machineObject);
                        logger.Trace("UpdateMachineObjects: Added new machine Object :" + machineObject.GetReference());
                    }
                    else
                    {
                        machineObjectDataObjects[machineObject.ObjectId] = machineObject;
                    }
                }
            }

            // The children map is filled only after all objects are stored; a child listed here is
            // recorded with this object as parent even if the child itself is not cached.
            foreach (MachineObjectData machineObject in machineObjects)
            {
                foreach (var child in machineObject.Children)
                {
                    lock (children) children[child.ObjectId] = machineObject.ObjectId;
                }
            }
        }

        /// <summary>
        /// Lazy iterator: the snapshot is taken on first enumeration, so objects added or removed
        /// later are not seen by a running enumeration.
        /// </summary>
        public IEnumerable<IMachineObjectData> GetMachineObjects(bool includeParameters, bool recurse)
        {

            List<MachineObjectData> cachedObjects;
            using (_machineDataObjectsLock.ReadLock())
            {
                // Copying the values into a list lets the lock be released before yielding, so
                // callers never hold the read lock while they consume results.
                cachedObjects = machineObjectDataObjects.Values.OfType<MachineObjectData>().ToList();
            }

            foreach (var machineObjectData in cachedObjects)
            {
                // Without recurse only objects absent from the children map are returned, meaning
                // objects that no cached update has recorded as someone's child.
                if (!recurse)
                {
                    // we're interested in only those without parent
                    if (!IsRootMachineObject(machineObjectData))
                        continue;
                }

                if (includeParameters)
                {
                    yield return machineObjectData;
                }
                else
                {
                    // Returns a new object with an empty parameter array but the same id, name,
                    // description, children, teach points of both heads and parent, so changes to
                    // it do not reach the cache.
                    yield return new MachineObjectData(machineObjectData.MachineObjectDescription,
                                                       machineObjectData.ObjectId,
                                                       machineObjectData.Name,
                                                       new IParameter[0],
                                                       machineObjectData.Children,
                                                       machineObjectData.GetTeachPoints(RobotResources.LeftHead),
                                                       machineObjectData.GetTeachPoints(RobotResources.RightHead),
                                                       machineObjectData.Parent
                                                       );
                }
            }

        }

        /// <summary>
        /// Returns a copied list, so the lock is not held while the caller iterates; several
        /// objects can share a name, and no match gives an empty list.
        /// </summary>
        internal IEnumerable<IMachineObjectData> GetMachineObjectByName(string name)
        {
            using (_machineDataObjectsLock.ReadLock())
            {
                return
                    machineObjectDataObjects.Values.Where(
                        machineObjectData => machineObjectData.Name == name).ToList();
            }
        }

        /// <summary>
        /// Returns null when the id is not cached.
        /// </summary>
        internal IMachineObjectData GetMachineObject(Guid guid)
        {
            IMachineObjectData returnValue;
            using (_machineDataObjectsLock.ReadLock())
            {
                machineObjectDataObjects.TryGetValue(guid, out returnValue);
            }
            return returnValue;
        }

        /// <summary>
        /// Plain pass-through to the description cache.
        /// </summary>
        internal IMachineObjectDescriptionData GetMachineObjectDescription(string name)
        {
            return _descriptionDataCache.GetMachineObjectDescription(name);
        }

        /// <summary>
        /// Passes true as the second argument to the description cache's lookup.
        /// </summary>
        internal IActivityDescriptionData GetActivityDescription(string name)
        {
            return _descriptionDataCache.GetActivityDescription(name, true);
        }

        internal IEnumerable<IActivityDescriptionData> GetActivityDescriptions()
        {
            return _descriptionDataCache.GetActivityDescriptions(true);
        }


        public IEnumerable<IMachineObjectDescriptionData> GetMachineObjectDescriptions()
        {
            return _descriptionDataCache.GetMachineObjectDescriptions();
        }

        public IEnumerable<ICapabilityDescriptionData> GetCapabilityDescriptions()
        {
            return _descriptionDataCache.GetCapabilityDescriptions();
        }

        public ICapabilityDescriptionData GetCapabilityDescription(string name)
        {
            return _descriptionDataCache.GetCapabilityDescription(name);
        }

        /// <summary>
        /// Adds a locally created object and links it under parent when that parent is cached. An
        /// id already present is kept as it is, but linking still runs.
        /// </summary>
        public void CreateMachineObject(IMachineObjectData newMachineObject, MachineObjectReference parent)
        {
            if (newMachineObject == null)
            {
                throw new ArgumentNullException("newMachineObject");
            }

            // The upgradeable read lock lets the existence check and the insert happen as one
            // step, with no other writer able to add the same id in between.
            using (_machineDataObjectsLock.UpgradeableReadLock())
            {
                if (!machineObjectDataObjects.ContainsKey(newMachineObject.ObjectId))
                {
                    using (_machineDataObjectsLock.WriteLock())
                    {
                        machineObjectDataObjects.Add(newMachineObject.ObjectId, newMachineObject);
                    }
                }
                IMachineObjectData parentObject = null;
                // A null parent or a parent that is not cached leaves the object as a root.
                if (parent != null && machineObjectDataObjects.TryGetValue(parent.ObjectId, out parentObject))
                {
                    // Dictionary.Add throws ArgumentException if the object already has a parent
                    // entry; the parent object's child list is only changed after this succeeds.
                    lock (children) children.Add(newMachineObject.ObjectId, parent.ObjectId);
                    ((MachineObjectData)parentObject).AddChild(newMachineObject.GetReference());
                }
            }
        }

        /// <summary>
        /// Throws for null, otherwise removes by id.
        /// </summary>
        public void DeleteMachineObject(IMachineObjectData machineObject)
        {
            if (machineObject == null)
            {
                throw new ArgumentNullException("machineObject");
            }
            DeleteMachineObject(machineObject.ObjectId);
        }

        /// <summary>
        /// Removes the object, its child-to-parent entry and its reference in the parent's child
        /// list. Children of the deleted object stay cached and keep their own parent entries; an
        /// unknown id does nothing.
        /// </summary>
        internal void DeleteMachineObject(Guid objectId)
        {
            logger.Trace("DeleteMachineObject " + objectId);
            // delete from data cache
            Guid parent;
            // The object leaves the dictionary first; the parent lookup further down still works
            // because the parent is a different entry.
            using (_machineDataObjectsLock.WriteLock())
                machineObjectDataObjects.Remove(objectId);

            bool isChild;
            // The parent id is read and the entry removed under one lock, so two deletions of the
            // same id cannot both find a parent.
            lock (children)
            {
                isChild = children.TryGetValue(objectId, out parent);
                // delete from children list (if it was one)
                children.Remove(objectId);
            }
            // The parent object's child list is edited under the read lock only, as the dictionary
            // itself is not changed here.
            if (isChild)
            {
                // and delete it from the parent too
                using (_machineDataObjectsLock.ReadLock())
                {
                    IMachineObjectData parentData;
                    if (machineObjectDataObjects.TryGetValue(parent, out parentData))
                    {
                        ((MachineObjectData)parentData).RemoveChild(objectId);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the new name on newObject, then replaces the child reference in the cached parent
        /// with a fresh reference taken after the change and points each cached child's Parent at
        /// that reference. The parent is found through the children map with oldObject's id.
        /// </summary>
        private void RenameMachineObjectInternal(MachineObjectData oldObject, MachineObjectData newObject, string newName)
        {
            if (oldObject == null)
                throw new ArgumentNullException("oldObject");
            if (newObject == null)
                throw new ArgumentNullException("newObject");
            if (string.IsNullOrEmpty(newName))
                throw new ArgumentNullException("newName");
            // Renaming to the current name returns at once, so nothing is touched; null or empty
            // names throw before this check.
            if (Equals(oldObject.Name, newName))
                return;

            newObject.Name = newName;
            MachineObjectReference newReference = newObject.GetReference();

            // check for parent
            Guid parent;
            bool hasParent;
            lock (children) hasParent = children.TryGetValue(oldObject.ObjectId, out parent);
            if (hasParent)
            {
                var parentData = (MachineObjectData)GetMachineObject(parent);
                if (parentData != null)
                {
                    // remove current reference from parent and add it back
                    // with updated reference
                    MachineObjectReference oldReference = parentData.Children.FirstOrDefault(
                        c => c.ObjectId == oldObject.ObjectId);
                    // If the parent holds no reference with this id, the new reference is still
                    // added.
                    if (oldReference != null)
                    {
                        parentData.RemoveChild(oldReference);
                    }

                    parentData.AddChild(newReference);
                }
            }

            // update references of all children too
            foreach (var child in newObject.Children)
            {
                // Children that are not cached are skipped; their Parent is not updated.
                var childData = (MachineObjectData)GetMachineObject(child.ObjectId);
                if (childData != null)
                {
                    childData.Parent = newReference;
                }
            }

        }

        /// <summary>
        /// Renames a cached object in place by passing it as both old and new object. Returns
        /// false, after logging a warning, when the id is not cached; a null reference throws.
        /// </summary>
        public bool RenameMachineObject(MachineObjectReference machineObject, string newName)
        {
            var currentObject = (MachineObjectData)GetMachineObject(machineObject.ObjectId);
            if (currentObject == null)
            {
                logger.Warn("Couldn't retrieve machine-object by the given reference!");
                return false;
            }

            RenameMachineObjectInternal(currentObject, currentObject, newName);
            return true;
        }

        #region Implementation of IXmlSerializable

        /// <summary>
        /// No schema is provided for this XML format.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return (null);
        }

        /// <summary>
        /// Reads the description cache's XML and then a MachineObjects element whose child elements
        /// are MachineObjectData XML. An empty outer element leaves the cache unchanged.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }

            _descriptionDataCache.ReadXml(reader);

            // A missing MachineObjects element throws XmlException after the descriptions have
            // already been loaded.
            if (!reader.ReadToFollowing("MachineObjects"))
            {
                throw new XmlException("missing element MachineObjects");
            }
            // An empty MachineObjects element means descriptions only.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }

            // Moves inside MachineObjects to its first child node.
            reader.Read();
            if (reader.NodeType != XmlNodeType.EndElement && reader.Name != "MachineObjects")
            {
                var machineObjectList = new List<IMachineObjectData>();

                // Each Deserialize call consumes one whole element, so the reader stops on the
                // next sibling or on the closing MachineObjects tag.
                while (reader.NodeType != XmlNodeType.EndElement && reader.Name != "MachineObjects")
                {
                    // Any element whose name does not end with MachineObject, or any other node
                    // kind such as whitespace or a comment, aborts the read with XmlException.
                    if (reader.NodeType != XmlNodeType.Element || !reader.Name.EndsWith("MachineObject"))
                    {
                        throw new XmlException("Expected MachineObject element");
                    }

                    var machineObject = MachineObjectData.XmlSerializer.Deserialize(reader) as MachineObjectData;
                    if (machineObject != null)
                    {
                        IMachineObjectDescriptionData dataObjDesc =
                            _descriptionDataCache.GetMachineObjectDescription(machineObject.DescriptionName);

                        // Parameters are completed only when the matching description was loaded
                        // above; otherwise the object is cached as it was read.
                        if (dataObjDesc != null)
                        {
                            ((IPartialSerialized)machineObject).CompleteDeserialization(dataObjDesc);
                        }
                    }
                    machineObjectList.Add(machineObject);
                }
                // All objects are stored in one batch and their children registered, overriding
                // any entries with the same id.
                UpdateMachineObjects(machineObjectList);
            }
        }

        /// <summary>
        /// Writes the description cache first, then every cached object wrapped in a MachineObject
        /// element inside MachineObjects, the layout ReadXml expects.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            _descriptionDataCache.WriteXml(writer);

            writer.WriteStartElement("MachineObjects");
            if (machineObjectDataObjects != null)
            {
                // The read lock is held while every object writes itself, so writers wait for the
                // whole serialization to finish.
                using (_machineDataObjectsLock.ReadLock())
                {
                    foreach (IMachineObjectData machineObjectData in machineObjectDataObjects.Values)
                    {
                        writer.WriteStartElement("MachineObject");
                        machineObjectData.WriteXml(writer);
                        writer.WriteEndElement();
                    }
                }
            }
            writer.WriteEndElement();
            // Flushes so that everything is written to the underlying output before the method
            // returns.
            writer.Flush();
        }

        /// <summary>
        /// Looks up by the reference's ObjectId, scanning all values rather than using the key.
        /// Returns null when nothing matches and throws PalOperationFailedException when more than
        /// one value has that id.
        /// </summary>
        public IMachineObjectData GetMachineObjectByReference(MachineObjectReference reference)
        {
            KeyValuePair<Guid, IMachineObjectData>[] returnValue = null;
            using (_machineDataObjectsLock.ReadLock())
            {
                returnValue = machineObjectDataObjects.Where(p => p.Value.ObjectId == reference.ObjectId).ToArray();
            }
            if (!returnValue.Any())
            {
                return null;
            }
            if (returnValue.Length > 1)
            {
                throw new PalOperationFailedException("Several machine objects with same GUID");
            }
            return returnValue.ElementAt(0).Value;
        }

        /// <summary>
        /// True when no child-to-parent entry exists for the object, regardless of whether the
        /// object is cached.
        /// </summary>
        public bool IsRootMachineObject(IMachineObjectData machineObject)
        {
            lock (children) return !children.ContainsKey(machineObject.ObjectId);
        }

        #endregion

        #region ILocalCacheService Members

        /// <summary>
        /// Requires a unique reference; returns null when no parent is recorded or when the
        /// recorded parent is not cached.
        /// </summary>
        internal IMachineObjectData GetParentFromMachineObject(MachineObjectReference reference)
        {
            if (reference == null)
            {
                throw new ArgumentNullException("reference");
            }
            if (!reference.IsUniqueReference)
            {
                throw new PalInvalidResourceException("The specified MachineObjectReference object need to have a unique ID for the object to be created.");
            }
            Guid parent;
            bool hasParent;
            lock (children) hasParent = children.TryGetValue(reference.ObjectId, out parent);
            if (hasParent)
            {
                return GetMachineObject(parent);
            }
            return null;
        }

        /// <summary>
        /// Same lookup as the reference overload, using the object's id and without the uniqueness
        /// check.
        /// </summary>
        internal IMachineObjectData GetParentFromMachineObject(IMachineObjectData machineObjectToFind)
        {
            if (machineObjectToFind == null)
            {
                throw new ArgumentNullException("machineObjectToFind");
            }
            Guid parent;
            bool hasParent;
            lock (children) hasParent = children.TryGetValue(machineObjectToFind.ObjectId, out parent);
            if (hasParent)
            {
                return GetMachineObject(parent);
            }
            return null;
        }

        #endregion
    }
}
