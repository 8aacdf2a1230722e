// Does the host's part for the EVDAREL module: starts it with CONTROL from the first argument (0 without one),
// then reads lines until input ends: "NAME" pushes and releases a digital input, "NAME n" sets a digital or
// analog input, "RX$ text" hands the device's reply to RX$ (type \r for a carriage return).
// Every output change prints as "NAME = value".
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;
using UserModule_EVDAREL;

// With no argument CONTROL is 0. ushort.Parse throws on text that is not a whole number from 0 to
// 65535, so a bad argument stops the program before the module is made.
var host = new Host(args.Length > 0 ? ushort.Parse(args[0]) : (ushort)0, Console.WriteLine);
string line;
while ((line = Console.ReadLine()) != null) host.Apply(line);

/// <summary>Creates and starts the module, feeds it typed inputs and reports its output changes by name.</summary>
public class Host
{
    const BindingFlags ModuleFields = BindingFlags.NonPublic | BindingFlags.Instance;
    readonly UserModuleClass_EVDAREL module = new UserModuleClass_EVDAREL("EVDAREL", "1", CrestronStringEncoding.eEncodingASCII);
    readonly Action<string> print;

    public Host(ushort control, Action<string> print)
    {
        this.print = print;
        module.LogosSplusInitialize();
        module.LogosSimplSharpInitialize();
        var names = new Dictionary<object, string>();
        // The fields are read only after both initialize calls above, so fields they fill get a
        // name. A field still null fails the "is object" pattern and is left out.
        foreach (var field in typeof(UserModuleClass_EVDAREL).GetFields(ModuleFields))
            if (field.GetValue(module) is object output and (UShortOutput or StringOutput)) names[output] = field.Name.Replace("__DOLLAR__", "$");
        // Set before CONTROL and FunctionMain so that output changes made while starting are
        // printed too. An output missing from names would throw here.
        module.OutputChanged = (output, value) => print($"{names[output]} = {Escape(value)}");
        ((UShortParameter)Signal("CONTROL")).Value = control;
        // Runs last, so the module's start code sees the CONTROL value set above.
        module.FunctionMain(null);
    }

    /// <summary>
    /// The reverse of the mapping in the constructor. A name with no such field gives null, which
    /// falls to the default case in Apply.
    /// </summary>
    object Signal(string name) => typeof(UserModuleClass_EVDAREL).GetField(name.Replace("$", "__DOLLAR__"), ModuleFields)?.GetValue(module);

    public void Apply(string line)
    {
        // Splits at the first space only, so a reply keeps its inner spaces: "RX$ VIEW => S1\r"
        // gives "RX$" and "VIEW => S1\r". Trim drops the spaces at either end of the whole line.
        var parts = line.Trim().Split(' ', 2);
        string name = parts[0], argument = parts.Length > 1 ? parts[1] : null;
        if (name.Length == 0) return;
        // Fails on a null argument, a negative number or one over 65535, so those never reach Set.
        bool isNumber = ushort.TryParse(argument, out ushort value);
        switch (Signal(name))
        {
            case BufferInput buffer:
                buffer.Append((argument ?? "").Replace("\\r", "\r").Replace("\\n", "\n"));
                break;
            // Case order matters: a bare digital name pulses, a number sets it, and anything else
            // falls through to the message below.
            case DigitalInput digital when argument == null:
                // High then low, so the next bare name pushes again.
                digital.Set(1);
                digital.Set(0);
                break;
            case DigitalInput digital when isNumber:
                digital.Set(value);
                break;
            case AnalogInput analog when isNumber:
                analog.Set(value);
                break;
            // Reached by a digital or analog input whose argument is not a number, or by an analog
            // input with no argument.
            case DigitalInput or AnalogInput:
                print($"{name} takes a number from 0 to 65535");
                break;
            default:
                print($"{name} is not an input of the module");
                break;
        }
    }

    /// <summary>
    /// Control characters print as \r, \n or \xHH (a tab gives "\x09"), so each change stays on one
    /// line.
    /// </summary>
    static string Escape(string text) =>
        Regex.Replace(text, @"\p{Cc}", c => c.Value == "\r" ? "\\r" : c.Value == "\n" ? "\\n" : $"\\x{(int)c.Value[0]:X2}");
}
