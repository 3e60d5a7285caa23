using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Resources;
using Telbezo.Palplus.LocalTerminal.Application.Utilities;


namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    using Base.ParameterFramework;

    using NLog;

    using Image = System.Drawing.Image;

    /// <summary>
    /// Implements the <see cref="ITerminalImageLocator"/> interface
    /// </summary>
    internal class ImageLocator : ITerminalImageLocator
    {
        /// <summary>
        /// A logger for the class.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(ImageLocator).FullName);

        /// <summary>
        /// The controller instance
        /// </summary>
        private readonly TerminalController controller;

        /// <summary>
        /// The suffix of the machine object description name (without text after the underscore)
        /// </summary>
        private const string DescriptionSuffix = "Description";

        /// <summary>
        /// A dictionary with tool name to image mappings.
        /// </summary>
        private readonly IDictionary<string, string> toolsImageDictionary = new Dictionary<string, string>
                                                                               {
                                                                                 { "IToolGLSGripper", "ToolGLSGripper" }, 
                                                                                 { "IToolLc", "ToolLc" }, 
                                                                                 { "IToolPipette", "ToolPipette" }, 
                                                                                 { "IToolGas", "ToolHeadspace" }, 
                                                                                 { "IToolFiber", "ToolSPME" }, 
                                                                                 { "IToolItex", "ToolItex" }, 
                                                                                 { "IToolDilutor", "ToolDilutor" }, 
                                                                                 { "IToolLiquid", "ToolLiquid" }
                                                                               };
        /// <summary>
        /// A dictionary with tool description name to image mappings.
        /// </summary>
        private readonly IDictionary<string, string> toolDescriptionsImageDictionary = new Dictionary<string, string>
                                                                                         {
                                                                                           { "ToolGenericDescription", "ToolGeneric" }, 
                                                                                           { "ToolGenericGripperDescription", "ToolGenericGripper" }, 
                                                                                           { "ToolGenericRotGripperDescription", "ToolGenericRotGripper" }, 
                                                                                           {"ToolMKSHiSorbDescription", "ToolMKSHiSorb"},
                                                                                           {"ToolDRANONOGasbench_55Description", "ToolDRANONOGasbench"},
                                                                                           {"ToolDRANONOGasbench_120Description", "ToolDRANONOGasbench"}
                                                                                         };
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageLocator"/> class.
        /// </summary>
        /// <param name="controller">The controller.</param>
        public ImageLocator(TerminalController controller)
        {
            // The controller is needed later to find mounted tools and to read the machine object
            // tree, so it is required up front.
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            this.controller = controller;
        }

        /// <summary>
        /// Gets the machineobject image.
        /// </summary>
        /// <param name="machineObjectData">The machine object data.</param>
        /// <returns>Returns the corresponding image if existing; otherwise null</returns>
        /// <exception cref="System.ArgumentNullException">if machineObjectData is null</exception>
        public Image GetMachineobjectImage(IMachineObjectData machineObjectData)
        {
            // Teach point 0 means no "_TP" suffix, so this returns the plain picture of the
            // object.
            return this.GetMachineobjectImage(machineObjectData, 0);
        }

        /// <summary>
        /// Gets the machineobject image.
        /// </summary>
        /// <param name="machineObjectData">The machine object data.</param>
        /// <param name="teachPoint">The teachPoint number of the component, if its a teachpoint of needed.</param>
        /// <returns>Returns the corresponding image if existing; otherwise null</returns>
        /// <exception cref="System.ArgumentNullException">if machineObjectData is null</exception>
        public Image GetMachineobjectImage(IMachineObjectData machineObjectData, int teachPoint)
        {
            if (machineObjectData == null)
            {
                throw new ArgumentNullException("machineObjectData");
            }

            Image image = null;
            try
            {
                // An empty name means no picture could be derived, for example after a
                // PalException inside GetPictureName; then null is returned without any resource
                // lookup.
                string pictureName = this.GetPictureName(machineObjectData, teachPoint);

                if (!string.IsNullOrEmpty(pictureName))
                {
                    image = GetImageByName(pictureName);
                }
            }
            catch (System.Resources.MissingManifestResourceException mex)
            {
                logger.ErrorException(string.Format(CultureInfo.InvariantCulture, "No machine object picture found for {0}. Using default picture.", machineObjectData.DescriptionName), mex);
                image = null;
            }

            return image;
        }

        /// <summary>
        /// Gets the image by passing its file name
        /// </summary>
        /// <param name="imageName">Name of the image to find</param>
        /// <returns>
        /// An image identificated by its name
        /// </returns>
        public Image GetImageByName(string imageName)
        {
            // An empty name is rejected like null, so callers must check the name before calling.
            if (string.IsNullOrEmpty(imageName))
            {
                throw new ArgumentNullException("imageName");
            }

            try
            {
                // The resource is looked up under the current UI culture; an unknown name normally
                // yields null, and a resource that is not a Bitmap makes the cast throw.
                return (Bitmap)TerminalImages.ResourceManager.GetObject(imageName, Base.AppEnvironment.CurrentUICulture);
            }
            catch (System.Resources.MissingManifestResourceException mex)
            {
                logger.ErrorException(string.Format(CultureInfo.InvariantCulture, "No picture found for {0}. Using default picture.", imageName), mex);
                return null;
            }
        }

        /// <summary>
        /// Gets the icon image.
        /// </summary>
        /// <param name="machineObjectData">The machine object data.</param>
        /// <returns>Returns the corresponding image if existing; otherwise null</returns>
        /// <exception cref="System.ArgumentNullException">if machineObjectData is null</exception>
        public Image GetMachineObjectIcon(IMachineObjectData machineObjectData)
        {
            if (machineObjectData == null)
            {
                throw new ArgumentNullException("machineObjectData");
            }

            Image image = null;

            // A tool counts as mounted when any LSI or DSI arm model reports a mounted tool whose
            // reference equals this object's reference; the capability check short-circuits, so
            // arm models are only scanned for objects with the ITool capability.
            bool isToolMounted = machineObjectData.MachineObjectDescription.HasCapability("ITool") &&
                                     (this.controller.RobotArmModels.OfType<RobotArmLsiModel>().Any(model => model.IsToolMounted && model.MountedTool.GetReference().Equals(machineObjectData.GetReference())) ||
                                     this.controller.RobotArmModels.OfType<RobotArmDsiModel>().Any(model => model.IsToolMounted && model.MountedTool.GetReference().Equals(machineObjectData.GetReference())));

            bool isToolCategory = machineObjectData.MachineObjectDescription.Category.Equals("Tools");

            if (isToolMounted || isToolCategory)
            {
                // The first capability found during enumeration decides the icon, so an object
                // with several tool capabilities gets only one of them. Icon resources are named
                // "Icon" plus the mapped value, e.g. IToolLc gives "IconToolLc".
                foreach (var imageDictionaryItem in this.toolsImageDictionary)
                {
                    if (machineObjectData.MachineObjectDescription.HasCapability(imageDictionaryItem.Key))
                    {
                        image = GetImageByName("Icon" + imageDictionaryItem.Value);
                                
                        // exit this foreach loop
                        break;
                    }
                }

                string mObjDescriptionName = machineObjectData.MachineObjectDescription.DescriptionName;

                // The description table is used when no capability matched, and always for
                // ToolGenericDescription, so the generic tool shows its own icon even if it also
                // has a mapped tool capability.
                if (image == null || (mObjDescriptionName.Equals("ToolGenericDescription")))
                {
                    // Lookup is by exact description name; both Gasbench variants share one icon.
                    foreach (var imageDictionaryItem in this.toolDescriptionsImageDictionary)
                    {
                        if (mObjDescriptionName.Equals(imageDictionaryItem.Key))
                        {
                            image = GetImageByName("Icon" + imageDictionaryItem.Value);

                            // exit this foreach loop
                            break;
                        }
                    }
                }

                if (image == null)
                {
                    // Tools without any mapped or existing icon fall back to the logo.
                    image = GetImageByName("IconPAL3Logo");
                }
            }
            else
            {
                // A custom icon name is used as given, without the "Icon" prefix, and wins
                // whenever its resource exists.
                if (!string.IsNullOrEmpty(machineObjectData.MachineObjectDescription.IconCustomName))
                {
                    image = GetImageByName(machineObjectData.MachineObjectDescription.IconCustomName);
                    if (image != null)
                    {
                        return image;
                    }
                }

                // Otherwise the name comes from the description's Name with a trailing suffix
                // removed, e.g. "TrayXDescription" gives "IconTrayX".
                string imageName = "Icon" + this.GetScriptTypeDenoter(machineObjectData.MachineObjectDescription.Name);
                image = GetImageByName(imageName);

                if (image == null)
                {
                    image = GetImageByName("IconPAL3Logo");
                }
            }

            return image;
        }
        
        /// <summary>
        /// Gets the name of the picture name for a machine object.
        /// </summary>
        /// <param name="machineObject">The machine object.</param>
        /// <param name="teachPoint">Get the picture name of a teachpoint.</param>
        /// <returns>Returns the picture name.</returns>
        /// <exception cref="System.ArgumentNullException">On null for machineObject</exception>
        private string GetPictureName(IMachineObjectData machineObject, int teachPoint)
        {
            if (machineObject == null)
            {
                throw new ArgumentNullException("machineObject");
            }

            string pictureName = string.Empty;

            try
            {
                // Trays and kit racks are named from their own description, not from their
                // position in the machine tree.
                if (machineObject.MachineObjectDescription.HasCapability("ITray") || machineObject.MachineObjectDescription.Name.StartsWith("ELVORIASepsityperKitRack"))
                {
                    MachineObjectReference itemType = machineObject.MachineObjectDescription.HasParameter("RackItemType")
                                                          ? machineObject.GetParameter("RackItemType").Value as MachineObjectReference
                                                          : null;
                    // Racks holding tip types get a combined name, e.g. "RackADescription" holding
                    // "TipType10Description" gives "RackA_TipType10".
                    if (itemType != null && itemType.DescriptionName.StartsWith("TipType"))
                    {
                        string rackName = GetScriptTypeDenoter(machineObject.DescriptionName);
                        string itemName = GetScriptTypeDenoter(itemType.DescriptionName);
                        pictureName = rackName + "_" + itemName;
                    }
                    else
                    {
                        pictureName = GetScriptTypeDenoter(machineObject.DescriptionName);
                    }
                }
                else
                {
                    // Other objects are named after the root of their machine object tree plus the
                    // 1-based child positions leading to them, e.g. the second child of the root's
                    // first child gives "Root_1_2".
                    ITree<MachineObjectReference> tree = controller.MachineServices.DataService.GetMachineObjectTree(machineObject.GetReference());
                    pictureName = GetScriptTypeDenoter(tree.Node.DescriptionName);

                    // The root itself gets no position suffix.
                    if (tree.Node.ObjectId != machineObject.ObjectId)
                    {
                        int counter = 0;
                        string childName = string.Empty;
                        foreach (var children in tree.Children)
                        {
                            ITree<MachineObjectReference> child = children;

                            counter++;
                            // counter is 1-based and counts every direct child, so the suffix
                            // reflects the position among siblings; when no child contains the
                            // object, nothing is appended.
                            if (FindMachineObjectChild(child, machineObject.ObjectId, counter, out childName))
                            {
                                pictureName += childName;
                            }
                        }
                    }
                }

                if (teachPoint > 0)
                {
                    // A positive teach point adds e.g. "_TP3"; zero or a negative value adds
                    // nothing.
                    pictureName = pictureName + "_TP" + Convert.ToString(teachPoint, CultureInfo.InvariantCulture);
                }
            }
            catch (PalException ex)
            {
                // On a PalException the name built so far is returned, which may be empty or lack
                // its suffixes.
                logger.ErrorException("An internal error occured: ", ex);
            }

            return pictureName;
        }

        /// <summary>
        /// Finds the machine object child recursively.
        /// </summary>
        /// <param name="tree">The tree.</param>
        /// <param name="objectId">The object id of the object finding the parents.</param>
        /// <param name="childPos">The child pos in the tree.</param>
        /// <param name="name">The name of the picture with parent names.</param>
        /// <returns>Returns true if object found; otherwise false</returns>
        private bool FindMachineObjectChild(ITree<MachineObjectReference> tree, Guid objectId, int childPos, out string name)
        {
            // Each level prefixes its own position, so the path is assembled on the way back out
            // of the recursion.
            if (tree.Node.ObjectId == objectId)
            {
                name = "_" + childPos.ToString(CultureInfo.InvariantCulture);
                return true;
            }
            else
            {
                int counter = 0;
                if (tree.Children.Count() > 0)
                {
                    foreach (var children in tree.Children)
                    {
                        ITree<MachineObjectReference> child = children;

                        counter++;
                        string childName = string.Empty;
                        if (this.FindMachineObjectChild(child, objectId, counter, out childName))
                        {
                            name = "_" + childPos.ToString(CultureInfo.InvariantCulture) + childName;
                            return true;
                        }
                    }
                }
                name = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// To the script denoter.
        /// </summary>
        /// <param name="moDescriptionName">Name of the mo description.</param>
        /// <returns>Returns the ScriptTypeDenotes</returns>
        private string GetScriptTypeDenoter(string moDescriptionName)
        {
            // The Contains check guarantees the name is at least as long as the suffix, so the
            // Substring cannot go out of range; only a trailing "Description" is removed, e.g.
            // "ToolDRANONOGasbench_120Description" gives "ToolDRANONOGasbench_120".
            if (moDescriptionName.Contains(DescriptionSuffix) && moDescriptionName.Substring(moDescriptionName.Length - DescriptionSuffix.Length) == DescriptionSuffix)
            {
                return moDescriptionName.Substring(0, moDescriptionName.Length - DescriptionSuffix.Length);
            }
            
            return moDescriptionName;
        }
    }
}
