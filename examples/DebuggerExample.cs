/*
 * Registers a factory so that creating a Document yields a ScriptDebugger and prints each of its
 * five events. It then sets a breakpoint, executes the arguments joined by spaces, steps over and
 * continues, printing each call's result.
 */
using System;
using ComStandIns;
using SystemScripterDebugger;

namespace Examples
{
    /// <summary>
    /// Runs a command line in the script debugger with a breakpoint set, steps and continues,
    /// printing each event as it comes.
    /// </summary>
    public static class DebuggerExample
    {
        public static void Run(string[] args)
        {
            // Registration has to come before new Document(), because only later creations use the
            // delegate.
            ComClasses.Register(typeof(DocumentClass), () => new ScriptDebugger());

            Document doc = new Document();
            // Of returns one provider per doc, so handlers added here stay removable through it.
            ISystemScripterDebuggerEvents_Event events = ComEvents.Of<ISystemScripterDebuggerEvents_Event>(doc);
            events.Output += () => Console.WriteLine("Output");
            events.Breakpoint += () => Console.WriteLine("Breakpoint");
            events.Close += () => Console.WriteLine("Close");
            events.Error += () => Console.WriteLine("Error: " + doc.GetInternalErrorMessage());
            events.ExecuteAsyncComplete += (ref string result) => Console.WriteLine("ExecuteAsyncComplete: " + result);

            Console.WriteLine("SetBreakpoint(3, 1): " + doc.SetBreakpoint(3, 1));
            Console.WriteLine("Execute: " + doc.Execute(string.Join(" ", args)));
            Console.WriteLine("StepOver: " + doc.StepOver());
            Console.WriteLine("Continue: " + doc.Continue());
        }
    }
}
