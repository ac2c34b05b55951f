/*
 * Dispatches on the first argument to one example and passes it the arguments after it. Main
 * returns 0 once that example's Run returns, or prints usage to standard error and returns 2.
 */
using System;
using System.Linq;

namespace Examples
{
    /// <summary>
    /// Runs the example named by the first argument with the arguments after it.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no arguments rest is empty and FirstOrDefault gives null, which falls to the
            // usage case.
            string[] rest = args.Skip(1).ToArray();
            switch (args.FirstOrDefault())
            {
                case "redirect":
                    RedirectExample.Run(rest);
                    return 0;
                case "debugger":
                    DebuggerExample.Run(rest);
                    return 0;
                case "navigationbar":
                    NavigationBarExample.Run(rest);
                    return 0;
                default:
                    Console.Error.WriteLine("usage: Examples.exe redirect COMMAND... | debugger COMMANDLINE | navigationbar [WindowsDefault|WindowsXPBlue]");
                    return 2;
            }
        }
    }
}
