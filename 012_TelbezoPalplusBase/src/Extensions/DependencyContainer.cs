namespace Telbezo.Palplus.Base.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Maps a "from" type to an ordered list of (name, target type) registrations. The container
    /// creates no objects itself: every instance comes from the onResolve callback, which receives
    /// the target type, and nothing is cached.
    /// </summary>
    public class DependencyContainer : IDependencyContainer
    {
        /// <summary>
        /// Called with the registered target type on each resolve. A null result makes resolution
        /// throw InvalidOperationException.
        /// </summary>
        private readonly Func<Type, object> onResolve;

        /// <summary>
        /// Entries are added on first lookup of a type, including lookups from Resolve, Exists and
        /// Unregister, so querying an unknown type leaves an empty entry behind.
        /// </summary>
        private readonly Dictionary<Type, RegistrationRoot> types = new Dictionary<Type, RegistrationRoot>();

        /// <summary>
        /// Initializes a new instance of the <see cref="DependencyContainer"/> class.
        /// </summary>
        /// <param name="onResolve">The resolver.</param>
        public DependencyContainer(Func<Type, object> onResolve)
        {
            if (onResolve == null)
                throw new ArgumentNullException("onResolve");
            this.onResolve = onResolve;
        }
        /// <summary>
        /// Resolves an instance of the given type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>Returns a instance of the given type if it exists otherwise null.</returns>
        public object Resolve(Type type)
        {
            // Names are ignored here: the earliest registration for the type wins, and an empty
            // list yields null without calling onResolve.
            var registration = GetRegistrationRoot(type).registrations.FirstOrDefault();
            if (registration != null)
                return ResolveInstanceInternal(registration);

            return null;
        }
        /// <summary>
        /// Resolves the instance for the given registration.
        /// </summary>
        /// <param name="registration">The registration.</param>
        /// <returns></returns>
        private object ResolveInstanceInternal(Registration registration)
        {
            // Null means the callback failed for a registered type, which is different from
            // nothing being registered, so it throws instead of returning null.
            var instance = this.onResolve(registration.to);
            if (instance == null)
                throw new InvalidOperationException(string.Format("The instance of type {0} could not be resolved.", registration.to));
            return instance;
        }
        /// <summary>
        /// Resolves an instance of the given type.
        /// </summary>
        /// <typeparam name="TType">The type.</typeparam>
        /// <returns>Returns a instance of the given type if it exists otherwise null.</returns>
        public TType Resolve<TType>()
        {
            // When nothing is registered, the null from Resolve is returned as null for reference
            // types.
            return (TType)this.Resolve(typeof(TType));
        }
        /// <summary>
        /// Registers the specified from and to type to the container. Resolving type <c>TFrom</c> will always return the same instance of type <c>TTo</c>.
        /// </summary>
        /// <typeparam name="TFrom">The type used to resolve.</typeparam>
        /// <typeparam name="TTo">The type that gets returned by the resolver.</typeparam>
        public void Register<TFrom, TTo>()
        {
            // A null name is the unnamed registration. Names compare with ==, so null and "" are
            // different registrations.
            this.Register<TFrom, TTo>(null);
        }
        /// <summary>
        /// Registers the specified from and to type to the container. Resolving type <c>TFrom</c> will always return the same instance of type <c>TTo</c>.
        /// </summary>
        /// <typeparam name="TFrom">The type used to resolve.</typeparam>
        /// <typeparam name="TTo">The type that gets returned by the resolver.</typeparam>
        /// <param name="name">The name which can be used to distinguish between registrations with the same type. Specify <code>null</code> if no name is needed.</param>
        public void Register<TFrom, TTo>(string name)
        {
            // Duplicates are not checked. Registering the same pair twice adds two entries, and
            // ResolveAll yields both.
            this.RegisterInternal(typeof(TFrom), typeof(TTo), name);
        }

        public void Register(Type from, Type to, string name)
        {
            this.RegisterInternal(from, to, name);
        }
        /// <summary>
        /// Unregisters the specified from and to type to from the container.
        /// </summary>
        /// <typeparam name="TFrom">The type used to unregister.</typeparam>
        /// <typeparam name="TTo">The type that gets unregistered.</typeparam>
        public void Unregister<TFrom, TTo>()
        {
            // Removes only unnamed entries for this pair. Named ones stay.
            this.Unregister<TFrom, TTo>(null);
        }
        /// <summary>
        /// Unregisters the specified from and to type to from the container.
        /// </summary>
        /// <typeparam name="TFrom">The type used to unregister.</typeparam>
        /// <typeparam name="TTo">The type that gets unregistered.</typeparam>
        /// <param name="name">The name which can be used to distinguish between registrations with the same type. Specify <code>null</code> if no name is needed.</param>
        public void Unregister<TFrom, TTo>(string name)
        {
            this.UnregisterInternal(typeof(TFrom), typeof(TTo), name);
        }
        /// <summary>
        /// Unregisters the specified from and to type to from the container.
        /// </summary>
        /// <typeparam name="TFrom">The type used to unregister.</typeparam>
        /// <param name="name">The name which can be used to distinguish between registrations with the same type. Specify <code>null</code> if no name is needed.</param>
        public void Unregister<TFrom>(string name)
        {
            // Removes every target registered under this name, whatever its type.
            this.UnregisterInternal(typeof(TFrom), name);
        }
        /// <summary>
        /// Unregisters the specified from and to type to from the container.
        /// </summary>
        /// <param name="from">The type used to unregister.</param>
        /// <param name="to">The type that gets unregistered.</param>
        public void Unregister(Type from, Type to, string name)
        {
            this.UnregisterInternal(from, to, name);
        }
        /// <summary>
        /// Unregisters the specified from type from the container.
        /// </summary>
        /// <param name="from">The type used to unregister.</param>
        public void Unregister(Type from, string name)
        {
            this.UnregisterInternal(from, name);
        }
        /// <summary>
        /// Indicates whether it is registered in a <see cref="Telbezo.Palplus.Base.Extensions.DependencyContainer"/>.
        /// 
        /// </summary>
        /// <typeparam name="TFrom">The type used to resolve.</typeparam>
        /// <param name="name">The name which can be used to distinguish between registrations with the same type. Specify <code>null</code> if no name is needed.</param>
        /// <returns>
        /// <c>true</c> if the registered type exists for this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Exists<TFrom>(string name)
        {
            return this.ExistsInternal(typeof(TFrom), name);
        }
        /// <summary>
        /// Indicates whether it is registered in a <see cref="Telbezo.Palplus.Base.Extensions.DependencyContainer"/>.
        /// 
        /// </summary>
        /// <typeparam name="TFrom">The type used to resolve.</typeparam>
        /// <typeparam name="TTo">The type that gets registered.</typeparam>
        /// <returns>
        /// <c>true</c> if the registered type exists for this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Exists<TFrom, TTo>()
        {
            return this.Exists<TFrom, TTo>(null);
        }
        /// <summary>
        /// Indicates whether it is registered in a <see cref="Telbezo.Palplus.Base.Extensions.DependencyContainer"/>.
        /// 
        /// </summary>
        /// <typeparam name="TFrom">The type used to resolve.</typeparam>
        /// <typeparam name="TTo">The type that gets registered.</typeparam>
        /// <param name="name">The name which can be used to distinguish between registrations with the same type. Specify <code>null</code> if no name is needed.</param>
        /// <returns>
        /// <c>true</c> if the registered type exists for this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Exists<TFrom, TTo>(string name)
        {
            return this.ExistsInternal(typeof(TFrom), typeof(TTo), name);
        }
        /// <summary>
        /// Indicates whether it is registered in a <see cref="Telbezo.Palplus.Base.Extensions.DependencyContainer"/>.
        /// </summary>
        /// <param name="from">The type used to resolve.</param>
        /// <param name="to">The type that gets registered.</param>
        /// <returns>
        /// <c>true</c> if the registered type exists for this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Exists(Type from, Type to, string name)
        {
            return this.ExistsInternal(from, to, name);
        }

        private void RegisterInternal(Type from, Type to, string name)
        {
            var root = this.GetRegistrationRoot(from);
            // Appends at the end, so registration order decides what Resolve returns and the order
            // of ResolveAll.
            root.registrations.Add(new Registration() { name = name, to = to });
        }

        private void UnregisterInternal(Type from, Type to, string name)
        {
            var root = this.GetRegistrationRoot(from);
            // RemoveAll drops every duplicate match and does nothing when none match. The type's
            // entry stays even when its list becomes empty.
            root.registrations.RemoveAll(r => r.name == name && r.to == to);
        }

        private void UnregisterInternal(Type from, string name)
        {
            var root = this.GetRegistrationRoot(from);
            root.registrations.RemoveAll(r => r.name == name);
        }

        private bool ExistsInternal(Type from, string name)
        {
            var root = this.GetRegistrationRoot(from);
            // With a null name this reports whether any unnamed registration exists, regardless of
            // target type.
            return root.registrations.Exists(r => r.name == name);
        }

        private bool ExistsInternal(Type from, Type to, string name)
        {
            var root = this.GetRegistrationRoot(from);
            return root.registrations.Exists(r => r.name == name && r.to == to);
        }

        private RegistrationRoot GetRegistrationRoot(Type type)
        {
            RegistrationRoot root;

            // Creates the entry when missing, so even read-only calls change the dictionary.
            if (!this.types.TryGetValue(type, out root))
                this.types[type] = root = new RegistrationRoot();

            return root;
        }

        /// <summary>
        /// Lazy iterator: onResolve runs only as the caller enumerates, over all registrations
        /// regardless of name. Registering or unregistering this type mid-enumeration makes the
        /// List enumerator throw InvalidOperationException, and a null from onResolve throws
        /// partway through.
        /// </summary>
        public IEnumerable<TType> ResolveAll<TType>()
        {
            var registrations = this.GetRegistrationRoot(typeof(TType)).registrations;

            foreach (var registration in registrations)
                yield return (TType)this.ResolveInstanceInternal(registration);
        }

        #region helper classes

        /// <summary>
        /// Wraps the list so it can be fetched once from the dictionary and then changed in place.
        /// </summary>
        private class RegistrationRoot
        {
            public readonly List<Registration> registrations = new List<Registration>();
        }

        /// <summary>
        /// One registration. Name may be null. Equality is by name and target type only.
        /// </summary>
        private class Registration
        {
            public string name;

            public Type to;
        }
        #endregion
    }
}
