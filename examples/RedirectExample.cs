/*
 * Registers a factory so that creating an Application yields a Redirector and prints each
 * DataReceived and ProcessEnded event. It starts the redirector, writes every command followed by
 * exit, and blocks until ProcessEnded fires.
 */
using System;
using System.Threading;
using ComStandIns;
using RedirectLib;

namespace Examples
{
    /// <summary>
    /// Runs each command given in the console redirector and prints what it writes back.
    /// </summary>
    public static class RedirectExample
    {
        public static void Run(string[] commands)
        {
            ComClasses.Register(typeof(ApplicationClass), () => new Redirector());

            Application app = new Application();
            // Starts unsignalled and is set only by the ProcessEnded handler, so WaitOne without a
            // timeout returns only after that event.
            ManualResetEvent ended = new ManualResetEvent(false);
            _IApplicationEvents_Event events = ComEvents.Of<_IApplicationEvents_Event>(app);
            events.DataReceived += data => Console.WriteLine("DataReceived: " + data);
            events.ProcessEnded += () =>
            {
                Console.WriteLine("ProcessEnded");
                ended.Set();
            };

            Console.WriteLine("Start: " + app.Start());
            foreach (string command in commands)
            {
                Console.WriteLine("Write: " + command);
                app.Write(command);
            }
            app.Write("exit");
            ended.WaitOne();
        }
    }
}
