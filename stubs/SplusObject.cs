// Stand-in for Crestron's control-system runtime (Crestron.Logos.SplusObjects): the base of a SIMPL+ module and its waits,
// only the members that EvdaRel.cs calls, plus OutputChanged, through which the host sees every output change.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Crestron.SimplSharp;

namespace Crestron.Logos.SplusObjects
{
    public delegate void WaitFunction(object stateInfo);

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int index, bool isNvram, bool isGlobal) { }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject owner) { }

        // This module's NVRAM structure has no fields, so there is nothing to list.
        public void PopulateCustomAttributeList(bool includeFields) { }
    }

    public class SocketInfo
    {
        public SocketInfo(int count, SplusObject owner) { }

        public string ResolveHostName(string hostName) => System.Net.Dns.GetHostAddresses(hostName)[0].ToString();
    }

    public static class InitialParametersClass
    {
        public static Func<string, string> ResolveHostName;
    }

    /// <summary>A named wait: its function runs once, on a timer, unless retimed.</summary>
    public class Wait
    {
        readonly SplusObject owner;
        readonly string name;
        readonly WaitFunction function;
        readonly Timer timer;
        int fired;

        internal Wait(SplusObject owner, string name, int hundredths, WaitFunction function)
        {
            this.owner = owner;
            this.name = name;
            this.function = function;
            timer = new Timer(_ => Fire(), null, hundredths * 10, Timeout.Infinite);
        }

        internal void Retime(int hundredths)
        {
            if (hundredths == 0) Fire();
            else if (Volatile.Read(ref fired) == 0) timer.Change(hundredths * 10, Timeout.Infinite);
        }

        void Fire()
        {
            if (Interlocked.Exchange(ref fired, 1) == 1) return;
            timer?.Dispose();
            function(this);
        }

        public void RemoveFromList() => owner.RemoveWait(name, this);
    }

    public abstract class SplusObject
    {
        readonly object moduleLock = new object();
        readonly Stack<SplusExecutionContext> contexts = new Stack<SplusExecutionContext>();
        readonly Dictionary<string, Wait> waits = new Dictionary<string, Wait>();

        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, BufferInput> m_StringInputList = new Dictionary<uint, BufferInput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, UShortParameter> m_ParameterList = new Dictionary<uint, UShortParameter>();
        protected SplusStructureBase NVRAM;

        /// <summary>The host's side: called with the output and its new value each time an output changes.</summary>
        public Action<object, string> OutputChanged;

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding) { }

        public abstract object FunctionMain(object obj);
        public abstract void LogosSplusInitialize();
        public abstract void LogosSimplSharpInitialize();

        // Module code from the host and from timers never runs at once: the start code takes the module's lock
        // and the finally handler gives it back.
        SplusExecutionContext Enter()
        {
            Monitor.Enter(moduleLock);
            var context = new SplusExecutionContext();
            contexts.Push(context);
            return context;
        }

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args) => Enter();
        protected SplusExecutionContext SplusThreadStartCode(Wait wait) => Enter();
        protected SplusExecutionContext SplusFunctionMainStartCode() => Enter();

        protected void ObjectFinallyHandler(SignalEventArgs args) => ObjectFinallyHandler();

        protected void ObjectFinallyHandler()
        {
            contexts.Pop();
            Monitor.Exit(moduleLock);
        }

        protected void ObjectCatchHandler(Exception e) =>
            Console.WriteLine("Error in line {0}: {1}", contexts.Count > 0 ? contexts.Peek().SourceCodeLine : 0, e);

        /// <summary>Writes the line to the console, control characters escaped so that it stays one line.</summary>
        protected void Trace(string format, params object[] args) =>
            Console.WriteLine(Regex.Replace(string.Format(format, args), @"\p{Cc}", c => c.Value == "\r" ? "\\r" : c.Value == "\n" ? "\\n" : $"\\x{(int)c.Value[0]:X2}"));

        protected void MakeString(StringOutput output, string format, params object[] args) => output.UpdateValue(string.Format(format, args));

        /// <summary>Starts the named wait unless one of that name is pending.</summary>
        protected void CreateWait(string name, int hundredths, WaitFunction function)
        {
            lock (waits)
            {
                if (!waits.ContainsKey(name)) waits[name] = new Wait(this, name, hundredths, function);
            }
        }

        /// <summary>Makes a pending wait run that long from now; with 0 it runs before this returns.</summary>
        protected void RetimeWait(int hundredths, string name)
        {
            Wait wait;
            lock (waits) waits.TryGetValue(name, out wait);
            wait?.Retime(hundredths);
        }

        internal void RemoveWait(string name, Wait wait)
        {
            lock (waits)
            {
                if (waits.TryGetValue(name, out var pending) && pending == wait) waits.Remove(name);
            }
        }
    }
}
