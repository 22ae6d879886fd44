// Stand-in for StrangeIoC's commands (strange.extensions.command.impl) and its pool
// (strange.extensions.pool.impl), written from their callers: a signal bound to commands runs them on
// Dispatch, in parallel or in sequence, handing the signal's values to each command's
// constructor or to its injections by type. It implements the vendored command API in
// src/strange/extensions/command/api.
using System;
using System.Collections.Generic;
using System.Linq;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.pool.impl;
using strange.extensions.signal.api;

namespace strange.extensions.pool.impl
{
    /// <summary>Instances of one type kept for reuse.</summary>
    public class Pool<T>
    {
        private readonly Stack<T> available = new Stack<T>();

        public void Add(T instance)
        {
            available.Push(instance);
        }

        /// <summary>A pooled instance, or default when none is left.</summary>
        public T GetInstance()
        {
            return available.Count > 0 ? available.Pop() : default(T);
        }
    }
}

namespace strange.extensions.command.impl
{
    public class CommandException : Exception
    {
        public CommandException(string message, CommandExceptionType type) : base(message)
        {
            this.type = type;
        }

        public CommandExceptionType type { get; private set; }
    }

    public class Command : ICommand
    {
        [Inject]
        public ICommandBinder commandBinder { get; set; }

        [Inject]
        public IInjectionBinder injectionBinder { get; set; }

        public virtual void Execute()
        {
            throw new CommandException("A command must override Execute.", CommandExceptionType.EXECUTE_OVERRIDE);
        }

        public virtual void Retain()
        {
            retain = true;
        }

        /// <summary>Ends a retained command; the next command of a sequence starts.</summary>
        public virtual void Release()
        {
            retain = false;
            if (commandBinder != null)
            {
                commandBinder.ReleaseCommand(this);
            }
        }

        /// <summary>Ends the command as failed; a sequence stops.</summary>
        public virtual void Fail()
        {
            if (commandBinder != null)
            {
                commandBinder.Stop(this);
            }
        }

        public void Cancel()
        {
            cancelled = true;
        }

        public bool IsClean { get; set; }
        public bool retain { get; private set; }
        public bool cancelled { get; set; }
        public object data { get; set; }
        public int sequenceId { get; set; }
    }

    public class CommandBinding : ICommandBinding
    {
        private readonly CommandBinder binder;
        internal readonly List<Type> commands = new List<Type>();

        public CommandBinding(CommandBinder binder, object key)
        {
            this.binder = binder;
            this.key = key;
        }

        public object key { get; private set; }
        public object name { get; private set; }
        public bool isOneOff { get; set; }
        public bool isSequence { get; set; }
        public bool isPooled { get; set; }

        public ICommandBinding Once()
        {
            isOneOff = true;
            return this;
        }

        public ICommandBinding InParallel()
        {
            isSequence = false;
            return this;
        }

        public ICommandBinding InSequence()
        {
            isSequence = true;
            return this;
        }

        public ICommandBinding Pooled()
        {
            isPooled = true;
            return this;
        }

        public ICommandBinding Bind<T>()
        {
            return binder.Bind<T>();
        }

        public ICommandBinding Bind(object key)
        {
            return binder.Bind(key);
        }

        public ICommandBinding To<T>()
        {
            return To(typeof(T));
        }

        public ICommandBinding To(object o)
        {
            commands.Add((Type)o);
            return this;
        }

        public ICommandBinding ToName<T>()
        {
            return ToName(typeof(T));
        }

        public ICommandBinding ToName(object o)
        {
            name = o;
            return this;
        }

        public ICommandBinding Named<T>()
        {
            return ToName(typeof(T));
        }

        public ICommandBinding Named(object o)
        {
            return ToName(o);
        }
    }

    /// <summary>
    /// Binds signals (or any trigger) to commands. Binding a signal type also binds the signal
    /// as a singleton for injection, so that whoever injects it dispatches to the commands.
    /// </summary>
    public class CommandBinder : ICommandBinder, IPooledCommandBinder
    {
        private readonly Dictionary<object, CommandBinding> bindings = new Dictionary<object, CommandBinding>();
        private readonly Dictionary<Type, object> pools = new Dictionary<Type, object>();
        private readonly Dictionary<ICommand, Sequence> running = new Dictionary<ICommand, Sequence>();
        private int nextSequenceId;

        private class Sequence
        {
            public CommandBinding binding;
            public object[] args;
            public List<Type> types;
            public int next;
        }

        [Inject]
        public IInjectionBinder injectionBinder { get; set; }

        /// <summary>
        /// Pooling does nothing in this stub: neither usePooling nor a binding's Pooled() is read,
        /// and each run builds a new command through the injection binder without using GetPool.
        /// StrangeIoC's command binder instead takes the commands of pooled bindings from a pool
        /// and reuses them.
        /// </summary>
        public bool usePooling { get; set; }

        public ICommandBinding Bind<T>()
        {
            return Bind(typeof(T));
        }

        public ICommandBinding Bind(object value)
        {
            CommandBinding binding;
            if (bindings.TryGetValue(value, out binding))
            {
                return binding;
            }
            binding = new CommandBinding(this, value);
            bindings[value] = binding;
            var signalType = value as Type;
            if (signalType != null && typeof(IBaseSignal).IsAssignableFrom(signalType))
            {
                if (injectionBinder.GetBinding(signalType) == null)
                {
                    injectionBinder.Bind(signalType).ToSingleton();
                }
                var signal = (IBaseSignal)injectionBinder.GetInstance(signalType);
                signal.AddListener(onSignal);
                bindings[signal] = binding;
            }
            return binding;
        }

        private void onSignal(IBaseSignal signal, object[] args)
        {
            ReactTo(signal, args);
        }

        public ICommandBinding GetBinding<T>()
        {
            CommandBinding binding;
            return bindings.TryGetValue(typeof(T), out binding) ? binding : null;
        }

        public void Unbind(object key)
        {
            CommandBinding binding;
            if (!bindings.TryGetValue(key, out binding))
            {
                return;
            }
            foreach (var pair in bindings.Where(p => p.Value == binding).ToArray())
            {
                bindings.Remove(pair.Key);
                var signal = pair.Key as IBaseSignal;
                if (signal != null)
                {
                    signal.RemoveListener(onSignal);
                }
            }
        }

        public void ReactTo(object trigger)
        {
            ReactTo(trigger, null);
        }

        /// <summary>Runs the commands bound to the trigger; data is the signal's values or a single value.</summary>
        public void ReactTo(object trigger, object data)
        {
            CommandBinding binding;
            if (!bindings.TryGetValue(trigger, out binding))
            {
                return;
            }
            var signal = trigger as IBaseSignal;
            var args = data as object[] ?? (data != null ? new[] { data } : new object[0]);
            var types = signal != null ? signal.GetTypes() : args.Select(a => a != null ? a.GetType() : typeof(object)).ToList();
            if (binding.isOneOff)
            {
                Unbind(trigger);
            }
            var sequence = new Sequence { binding = binding, args = args, types = types };
            if (binding.isSequence)
            {
                runNext(sequence);
            }
            else
            {
                foreach (var type in binding.commands)
                {
                    run(type, sequence, false);
                }
            }
        }

        private void runNext(Sequence sequence)
        {
            while (sequence.next < sequence.binding.commands.Count)
            {
                var type = sequence.binding.commands[sequence.next++];
                var command = run(type, sequence, true);
                if (command.retain || command.cancelled)
                {
                    return;
                }
            }
        }

        private ICommand run(Type type, Sequence sequence, bool inSequence)
        {
            var command = create(type, sequence);
            command.sequenceId = nextSequenceId++;
            command.data = sequence.args.Length == 1 ? sequence.args[0] : sequence.args;
            if (inSequence)
            {
                running[command] = sequence;
            }
            command.Execute();
            if (!command.retain)
            {
                finish(command);
            }
            return command;
        }

        private ICommand create(Type type, Sequence sequence)
        {
            return (ICommand)injectionBinder.Create(type, sequence.types, sequence.args);
        }

        private void finish(ICommand command)
        {
            running.Remove(command);
        }

        public void ReleaseCommand(ICommand command)
        {
            Sequence sequence;
            if (!running.TryGetValue(command, out sequence))
            {
                return;
            }
            finish(command);
            if (!command.cancelled)
            {
                runNext(sequence);
            }
        }

        /// <summary>Stops a failed command's sequence, or the commands of a trigger.</summary>
        public void Stop(object key)
        {
            var command = key as ICommand;
            if (command != null)
            {
                command.Cancel();
                running.Remove(command);
                return;
            }
            Unbind(key);
        }

        public Pool<T> GetPool<T>()
        {
            object existing;
            if (!pools.TryGetValue(typeof(T), out existing))
            {
                existing = new Pool<T>();
                pools[typeof(T)] = existing;
            }
            return (Pool<T>)existing;
        }
    }
}
