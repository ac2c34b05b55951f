// Stand-in for the native console redirector component behind RedirectLib.ApplicationClass (this
// machine has neither the component nor COM): a small working replacement. Start runs a command
// interpreter (/bin/sh unless another program is given) with its input and output redirected;
// Write sends it a command line; every line it writes reaches the advised sinks as DataReceived,
// and its end as ProcessEnded. Register it with ComClasses for ApplicationClass.
namespace ComStandIns
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    using RedirectLib;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public sealed class Redirector : IApplication, IConnectionPointContainer
    {
        private readonly string m_Program;
        private readonly ConnectionPointContainer m_Points = new ConnectionPointContainer(typeof(_IApplicationEvents).GUID);
        private Process m_Process;

        public Redirector() : this("/bin/sh")
        {
        }

        public Redirector(string program)
        {
            this.m_Program = program;
        }

        public eStartResult Start()
        {
            lock (this)
            {
                if (this.m_Process != null && !this.m_Process.HasExited)
                {
                    return eStartResult.laAlreadyRunning;
                }
                Process process = new Process();
                process.StartInfo = new ProcessStartInfo(this.m_Program)
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                };
                process.EnableRaisingEvents = true;
                // ProcessEnded comes once the process has exited and both of its output streams
                // are closed, so that every line it wrote arrives before it.
                int open = 3;
                Action closed = () =>
                {
                    if (Interlocked.Decrement(ref open) == 0)
                    {
                        this.m_Points.Fire<_IApplicationEvents>(sink => sink.ProcessEnded());
                    }
                };
                DataReceivedEventHandler received = (sender, e) =>
                {
                    if (e.Data != null)
                    {
                        this.m_Points.Fire<_IApplicationEvents>(sink => sink.DataReceived(e.Data));
                    }
                    else
                    {
                        closed();
                    }
                };
                process.OutputDataReceived += received;
                process.ErrorDataReceived += received;
                process.Exited += (sender, e) => closed();
                try
                {
                    process.Start();
                }
                catch (Win32Exception)
                {
                    return eStartResult.laWindowsError;
                }
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                this.m_Process = process;
                return eStartResult.laOk;
            }
        }

        public void Stop()
        {
            lock (this)
            {
                if (this.m_Process != null && !this.m_Process.HasExited)
                {
                    this.m_Process.Kill();
                }
            }
        }

        public bool Write(string sCommandString)
        {
            lock (this)
            {
                if (this.m_Process == null || this.m_Process.HasExited)
                {
                    return false;
                }
                this.m_Process.StandardInput.WriteLine(sCommandString);
                this.m_Process.StandardInput.Flush();
                return true;
            }
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            this.m_Points.EnumConnectionPoints(out ppEnum);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            this.m_Points.FindConnectionPoint(ref riid, out ppCP);
        }
    }
}
