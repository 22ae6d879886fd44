// Stand-in for StrangeIoC's injection (strange.extensions.injector), written from its callers:
// bindings of a type (and an optional name) to a value, a singleton or a new instance each time;
// [Inject] properties and fields, [Construct] constructors, [PostConstruct] methods; bindings
// made CrossContext live in the binder that every context shares.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.framework.api;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class Inject : Attribute
{
    public Inject()
    {
    }

    public Inject(object name)
    {
        this.name = name;
    }

    public object name { get; private set; }
}

[AttributeUsage(AttributeTargets.Constructor)]
public class Construct : Attribute
{
}

/// <summary>
/// This stub's PostConstruct takes no priority, so several such methods run in reflection order,
/// whereas StrangeIoC's PostConstruct accepts a priority that orders the calls.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class PostConstruct : Attribute
{
}

/// <summary>The class is bound to the interface when a context starts, unless that interface is bound already.</summary>
[AttributeUsage(AttributeTargets.Class)]
public class Implements : Attribute
{
    public Implements(Type defaultInterface, InjectionBindingScope scope = InjectionBindingScope.SINGLE_CONTEXT)
    {
        DefaultInterface = defaultInterface;
        Scope = scope;
    }

    public Type DefaultInterface { get; private set; }
    public InjectionBindingScope Scope { get; private set; }
}

namespace strange.extensions.injector.api
{
    public enum InjectionBindingScope
    {
        SINGLE_CONTEXT,
        CROSS_CONTEXT
    }

    public enum InjectionBindingType
    {
        DEFAULT,
        VALUE,
        SINGLETON
    }

    public interface IInjectionBinder : IBinder
    {
        IInjectionBinder crossContextBinder { get; set; }
        IInjectionBinding Bind<T>();
        IInjectionBinding Bind(Type key);
        IInjectionBinding GetBinding<T>();
        IInjectionBinding GetBinding<T>(object name);
        IInjectionBinding GetBinding(Type key);
        IInjectionBinding GetBinding(Type key, object name);
        void Unbind<T>();
        void Unbind(Type key, object name);
        T GetInstance<T>();
        T GetInstance<T>(object name);
        object GetInstance(Type key);
        object GetInstance(Type key, object name);
        /// <summary>Fills the target's [Inject] members and calls its [PostConstruct] methods.</summary>
        object Inject(object target);
        /// <summary>As Inject, with values of the given types that fill members of those types first.</summary>
        object Inject(object target, IList<Type> types, IList<object> values);
        /// <summary>Builds the type through its constructor, then injects it; the typed values fill parameters and members of their types first.</summary>
        object Create(Type type, IList<Type> types, IList<object> values);
    }

    public interface IInjectionBinding : IBinding
    {
        InjectionBindingType type { get; }
        Type concrete { get; }
        object value { get; }
        bool isCrossContext { get; }
        IInjectionBinding To<T>();
        IInjectionBinding To(object o);
        IInjectionBinding ToValue(object o);
        IInjectionBinding ToSingleton();
        IInjectionBinding ToName(object name);
        IInjectionBinding CrossContext();
    }
}

namespace strange.extensions.injector.impl
{
    public class InjectionException : Exception
    {
        public InjectionException(string message) : base(message)
        {
        }
    }

    public class InjectionBinding : IInjectionBinding
    {
        private readonly InjectionBinder binder;
        private bool injected;

        public InjectionBinding(InjectionBinder binder, Type key)
        {
            this.binder = binder;
            this.key = key;
        }

        public object key { get; private set; }
        public object name { get; private set; }
        public InjectionBindingType type { get; private set; }
        public Type concrete { get; private set; }
        public object value { get; private set; }
        public bool isCrossContext { get; private set; }

        public IInjectionBinding To<T>()
        {
            return To(typeof(T));
        }

        public IInjectionBinding To(object o)
        {
            if (o is Type)
            {
                concrete = (Type)o;
                return this;
            }
            return ToValue(o);
        }

        public IInjectionBinding ToValue(object o)
        {
            value = o;
            type = InjectionBindingType.VALUE;
            injected = false;
            return this;
        }

        public IInjectionBinding ToSingleton()
        {
            type = InjectionBindingType.SINGLETON;
            return this;
        }

        public IInjectionBinding ToName(object bindingName)
        {
            binder.rename(this, bindingName);
            name = bindingName;
            return this;
        }

        public IInjectionBinding CrossContext()
        {
            isCrossContext = true;
            binder.moveToCrossContext(this);
            return this;
        }

        /// <summary>The instance for one request: the value (injected the first time), the singleton, or a new object.</summary>
        internal object resolve(InjectionBinder requester)
        {
            switch (type)
            {
                case InjectionBindingType.VALUE:
                    if (!injected)
                    {
                        injected = true;
                        requester.Inject(value);
                    }
                    return value;
                case InjectionBindingType.SINGLETON:
                    if (value == null)
                    {
                        value = requester.construct(concrete ?? (Type)key, null, null);
                        injected = true;
                        requester.Inject(value);
                    }
                    return value;
                default:
                    return requester.Create(concrete ?? (Type)key, null, null);
            }
        }
    }

    public class InjectionBinder : IInjectionBinder
    {
        private readonly Dictionary<Tuple<Type, object>, InjectionBinding> bindings = new Dictionary<Tuple<Type, object>, InjectionBinding>();

        public IInjectionBinder crossContextBinder { get; set; }

        private static Tuple<Type, object> keyOf(Type type, object name)
        {
            return Tuple.Create(type, name);
        }

        public IInjectionBinding Bind<T>()
        {
            return Bind(typeof(T));
        }

        public IInjectionBinding Bind(Type key)
        {
            var binding = new InjectionBinding(this, key);
            bindings[keyOf(key, null)] = binding;
            return binding;
        }

        internal void rename(InjectionBinding binding, object name)
        {
            var table = binding.isCrossContext ? ((InjectionBinder)crossContextBinder).bindings : bindings;
            table.Remove(keyOf((Type)binding.key, binding.name));
            table[keyOf((Type)binding.key, name)] = binding;
        }

        internal void moveToCrossContext(InjectionBinding binding)
        {
            var cross = crossContextBinder as InjectionBinder;
            if (cross == null || cross == this)
            {
                return;
            }
            var key = keyOf((Type)binding.key, binding.name);
            bindings.Remove(key);
            cross.bindings[key] = binding;
        }

        public IInjectionBinding GetBinding<T>()
        {
            return GetBinding(typeof(T), null);
        }

        public IInjectionBinding GetBinding<T>(object name)
        {
            return GetBinding(typeof(T), name);
        }

        public IInjectionBinding GetBinding(Type key)
        {
            return GetBinding(key, null);
        }

        /// <summary>This context's binding, else the shared cross-context one.</summary>
        public IInjectionBinding GetBinding(Type key, object name)
        {
            InjectionBinding binding;
            if (bindings.TryGetValue(keyOf(key, name), out binding))
            {
                return binding;
            }
            return crossContextBinder != null && crossContextBinder != this ? crossContextBinder.GetBinding(key, name) : null;
        }

        public void Unbind<T>()
        {
            Unbind(typeof(T), null);
        }

        public void Unbind(object key)
        {
            Unbind((Type)key, null);
        }

        /// <summary>Removes the binding here and in the shared cross-context binder.</summary>
        public void Unbind(Type key, object name)
        {
            bindings.Remove(keyOf(key, name));
            if (crossContextBinder != null && crossContextBinder != this)
            {
                crossContextBinder.Unbind(key, name);
            }
        }

        public T GetInstance<T>()
        {
            return (T)GetInstance(typeof(T), null);
        }

        public T GetInstance<T>(object name)
        {
            return (T)GetInstance(typeof(T), name);
        }

        public object GetInstance(Type key)
        {
            return GetInstance(key, null);
        }

        public object GetInstance(Type key, object name)
        {
            var binding = GetBinding(key, name) as InjectionBinding;
            if (binding == null)
            {
                throw new InjectionException("No binding for " + key.Name + (name != null ? " named " + name : string.Empty) + ".");
            }
            return binding.resolve(this);
        }

        public object Inject(object target)
        {
            return Inject(target, null, null);
        }

        public object Inject(object target, IList<Type> types, IList<object> values)
        {
            if (target == null)
            {
                return null;
            }
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            var type = target.GetType();
            foreach (var property in type.GetProperties(flags))
            {
                var inject = (Inject)property.GetCustomAttributes(typeof(Inject), true).FirstOrDefault();
                if (inject != null && property.CanWrite)
                {
                    property.SetValue(target, valueFor(property.PropertyType, inject.name, types, values));
                }
            }
            for (var t = type; t != null; t = t.BaseType)
            {
                foreach (var field in t.GetFields(flags | BindingFlags.DeclaredOnly))
                {
                    var inject = (Inject)field.GetCustomAttributes(typeof(Inject), true).FirstOrDefault();
                    if (inject != null)
                    {
                        field.SetValue(target, valueFor(field.FieldType, inject.name, types, values));
                    }
                }
            }
            foreach (var method in type.GetMethods(flags).Where(m => m.IsDefined(typeof(PostConstruct), true)))
            {
                method.Invoke(target, null);
            }
            return target;
        }

        public object Create(Type type, IList<Type> types, IList<object> values)
        {
            return Inject(construct(type, types, values), types, values);
        }

        internal object construct(Type type, IList<Type> types, IList<object> values)
        {
            if (type.IsInterface || type.IsAbstract)
            {
                throw new InjectionException("Can't create " + type.Name + ": bind it to a concrete class or a value.");
            }
            var constructors = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(c => !c.IsPrivate).ToArray();
            var constructor = constructors.FirstOrDefault(c => c.IsDefined(typeof(Construct), true))
                ?? constructors.OrderBy(c => c.GetParameters().Length).FirstOrDefault();
            if (constructor == null)
            {
                throw new InjectionException("No constructor for " + type.Name + ".");
            }
            var unused = values != null ? Enumerable.Range(0, values.Count).ToList() : new List<int>();
            var arguments = constructor.GetParameters().Select(p => argumentFor(p.ParameterType, types, values, unused)).ToArray();
            try
            {
                return constructor.Invoke(arguments);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException ?? e;
            }
        }

        /// <summary>The first unused value whose type fits the parameter, else an instance from the bindings.</summary>
        private object argumentFor(Type parameterType, IList<Type> types, IList<object> values, List<int> unused)
        {
            foreach (var index in unused)
            {
                if (parameterType.IsAssignableFrom(types[index]))
                {
                    unused.Remove(index);
                    return values[index];
                }
            }
            return GetInstance(parameterType);
        }

        private object valueFor(Type memberType, object name, IList<Type> types, IList<object> values)
        {
            if (name == null && values != null && memberType != typeof(object) && !isFramework(memberType))
            {
                for (var i = 0; i < values.Count; i++)
                {
                    if (memberType.IsAssignableFrom(types[i]))
                    {
                        return values[i];
                    }
                }
            }
            return GetInstance(memberType, name);
        }

        private static bool isFramework(Type type)
        {
            return type == typeof(UnityEngine.Object) || type == typeof(UnityEngine.Component) || type == typeof(UnityEngine.Behaviour) || type == typeof(UnityEngine.MonoBehaviour);
        }
    }
}
