namespace Telbezo.Palplus.PalPlusObjects
{
    using System;
    using System.Reflection;

    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects.MachineObjects;

    /// <summary>
    /// Create instances of <see cref="IMachineObjectData"/>.
    /// </summary>
    public class MachineObjectFactory
    {
        /// <summary>
        /// Create a new <typeparamref name="TMachineObject"/> from an existing instance of <see cref="IMachineObjectData"/>.
        /// </summary>
        /// <typeparam name="TMachineObject">The target type. Type must be subclass of <see cref="MachineObjectData"/>.</typeparam>
        /// <param name="other">The source instance.</param>
        /// <returns>An instance of the specified type <typeparamref name="TMachineObject"/>.</returns>
        /// <exception cref="ArgumentNullException">The specified object is null.</exception>
        /// <exception cref="InvalidOperationException">The specified model type is not supported.</exception>
        /// <exception cref="PalInvalidResourceException">The specified MachineObject is not compatible with the requested type <typeparamref name="TMachineObject"/>.</exception>
        public static TMachineObject Create<TMachineObject>(IMachineObjectData other) where TMachineObject : class, IMachineObjectData
        {
            // Returns null when no proxy type is registered for the description name, and also
            // when the registered type is not a TMachineObject. The as cast does not throw.
            return Create(other) as TMachineObject;
        }

        /// <summary>
        /// Create a new typed machine object from an existing instance of <see cref="IMachineObjectData"/>.
        /// </summary>
        /// <param name="other">The source instance.</param>
        /// <returns>An instance of the matching typed machine object, or null if no type is registered.</returns>
        /// <exception cref="ArgumentNullException">The specified object is null.</exception>
        /// <exception cref="InvalidOperationException">The specified model type is not supported.</exception>
        public static IMachineObjectData Create(IMachineObjectData other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            // The concrete wrapper type is chosen by the object's description name. TMachineObject
            // plays no part in that choice.
            Type proxyType = MachineObjects.MachineObjectProxy.GetProxyType(other.DescriptionName);
            if (proxyType != null)
            {
                return CreateInternal(proxyType, other);
            }

            // An unknown description name gives null rather than an exception, so callers have to
            // handle null.
            return null;
        }

        private static IMachineObjectData CreateInternal(Type type, IMachineObjectData other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            object[] attributes = type.GetCustomAttributes(typeof(ModelObjectAttribute), true);
            if (attributes.Length > 0)
            {
                var modelObjectAttribute = attributes[0] as ModelObjectAttribute;
                // This rejects a proxy type whose attribute names a different description than the
                // one it was looked up under.
                if (modelObjectAttribute.Name != other.DescriptionName)
                {
                    throw new PalInvalidResourceException("The specified MachineObject is not compatible with the requested type.");
                }

                // The type needs a constructor taking a single MachineObjectData. other is passed
                // to it, so the result wraps the same underlying data.
                return
                    type.GetConstructor(
                        BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static,
                        null,
                        new[] { typeof(MachineObjectData) },
                        null).Invoke(new[] { other }) as IMachineObjectData;
            }

            throw new InvalidOperationException("Unsupported MachineObjectType specified.");
        }
    }
}
