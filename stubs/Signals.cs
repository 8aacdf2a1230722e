// Stand-in for Crestron's control-system runtime (Crestron.Logos.SplusObjects): the module's signals, only the members that EvdaRel.cs calls,
// plus the host's side: Set and Append feed the inputs, and every output change goes to SplusObject.OutputChanged.
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;

namespace Crestron.Logos.SplusObjects
{
    public class SignalEventArgs : EventArgs { }

    public class InputChangeHandlerWrapper
    {
        readonly Func<object, object> handler;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool flag) => this.handler = handler;

        internal static void RunAll(List<InputChangeHandlerWrapper> handlers)
        {
            foreach (var wrapper in handlers) wrapper.handler(new SignalEventArgs());
        }
    }

    public class DigitalInput
    {
        public DigitalInput(uint index, SplusObject owner) { }

        public ushort Value { get; private set; }
        public List<InputChangeHandlerWrapper> OnDigitalPush { get; } = new List<InputChangeHandlerWrapper>();

        /// <summary>The host's side: sets the input high (any value but 0) or low; going from low to high runs the push handlers.</summary>
        public void Set(ushort value)
        {
            ushort before = Value;
            Value = (ushort)(value == 0 ? 0 : 1);
            if (before == 0 && Value == 1) InputChangeHandlerWrapper.RunAll(OnDigitalPush);
        }
    }

    public class AnalogInput
    {
        public AnalogInput(uint index, SplusObject owner) { }

        public ushort UshortValue { get; private set; }
        public List<InputChangeHandlerWrapper> OnAnalogChange { get; } = new List<InputChangeHandlerWrapper>();

        /// <summary>The host's side: sets the value and runs the change handlers.</summary>
        public void Set(ushort value)
        {
            UshortValue = value;
            InputChangeHandlerWrapper.RunAll(OnAnalogChange);
        }
    }

    public class BufferInput : CrestronString
    {
        public BufferInput(uint index, int maxLength, SplusObject owner) : base(CrestronStringEncoding.eEncodingASCII, maxLength, owner) { }

        public List<InputChangeHandlerWrapper> OnSerialChange { get; } = new List<InputChangeHandlerWrapper>();

        /// <summary>The host's side: appends text that came in and runs the change handlers.</summary>
        public void Append(string text)
        {
            UpdateValue(ToString() + text);
            InputChangeHandlerWrapper.RunAll(OnSerialChange);
        }
    }

    /// <summary>A digital or analog output: a change of its value is reported to the host.</summary>
    public abstract class UShortOutput
    {
        readonly SplusObject owner;
        ushort value;

        protected UShortOutput(SplusObject owner) => this.owner = owner;

        public ushort Value
        {
            get => value;
            set { if (this.value != value) { this.value = value; owner.OutputChanged?.Invoke(this, value.ToString()); } }
        }
    }

    public class DigitalOutput : UShortOutput
    {
        public DigitalOutput(uint index, SplusObject owner) : base(owner) { }
    }

    public class AnalogOutput : UShortOutput
    {
        public AnalogOutput(uint index, SplusObject owner) : base(owner) { }
    }

    public class StringOutput
    {
        readonly SplusObject owner;

        public StringOutput(uint index, SplusObject owner) => this.owner = owner;

        /// <summary>Sends the text: every update is reported, the same text again too.</summary>
        public void UpdateValue(CrestronString value) => owner.OutputChanged?.Invoke(this, value.ToString());
    }

    public class UShortParameter
    {
        public UShortParameter(uint index, SplusObject owner) { }

        /// <summary>Set by the host before FunctionMain.</summary>
        public ushort Value { get; set; }
    }
}
