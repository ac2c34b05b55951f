// Stand-in for a COM component's connection points (this machine has no COM runtime): the
// IConnectionPointContainer of a component with one source interface. The connection points it
// hands out are native COM objects whose vtable is a row of delegates, so that the event providers
// get a real RCW and can call Marshal.ReleaseComObject on it. The component's side fires events on
// the sinks it holds.
namespace ComStandIns
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public sealed class ConnectionPointContainer : IConnectionPointContainer
    {
        public const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private const int E_NOINTERFACE = unchecked((int)0x80004002);
        private const int E_NOTIMPL = unchecked((int)0x80004001);
        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

        private delegate int QueryInterfaceMethod(IntPtr self, ref Guid riid, out IntPtr ppv);
        private delegate int CountMethod(IntPtr self);
        private delegate int GetConnectionInterfaceMethod(IntPtr self, out Guid piid);
        private delegate int GetPointerMethod(IntPtr self, out IntPtr pp);
        private delegate int AdviseMethod(IntPtr self, IntPtr pUnkSink, out int pdwCookie);
        private delegate int UnadviseMethod(IntPtr self, int dwCookie);

        // One vtable serves every connection point; the delegates in it stay alive for the process,
        // since an RCW may call Release on a point at any time, even from its finalizer.
        private static readonly Delegate[] s_Methods =
        {
            new QueryInterfaceMethod(QueryInterface),
            new CountMethod(AddRef),
            new CountMethod(Release),
            new GetConnectionInterfaceMethod(GetConnectionInterface),
            new GetPointerMethod(GetConnectionPointContainer),
            new AdviseMethod(Advise),
            new UnadviseMethod(Unadvise),
            new GetPointerMethod(EnumConnections),
        };
        private static readonly IntPtr s_VTable = CreateVTable();
        private static readonly Dictionary<IntPtr, Point> s_Points = new Dictionary<IntPtr, Point>();

        private readonly Guid m_Iid;
        private readonly Dictionary<int, object> m_Sinks = new Dictionary<int, object>();
        private readonly object m_Firing = new object();
        private int m_NextCookie;

        public ConnectionPointContainer(Guid sourceInterface)
        {
            this.m_Iid = sourceInterface;
        }

        /// <summary>
        /// How many connection points FindConnectionPoint has handed out.
        /// </summary>
        public int PointsFound { get; private set; }

        /// <summary>
        /// The references still held on the connection points handed out; zero once every caller
        /// has released its point.
        /// </summary>
        public int References
        {
            get
            {
                lock (s_Points)
                {
                    return s_Points.Values.Where(p => p.Container == this).Sum(p => p.References);
                }
            }
        }

        /// <summary>
        /// The sinks advised and not yet unadvised, in no particular order.
        /// </summary>
        public T[] Sinks<T>()
        {
            lock (this.m_Sinks)
            {
                return this.m_Sinks.Values.Cast<T>().ToArray();
            }
        }

        /// <summary>
        /// Calls raise on every sink advised, one event at a time.
        /// </summary>
        public void Fire<T>(Action<T> raise)
        {
            lock (this.m_Firing)
            {
                foreach (T sink in this.Sinks<T>())
                {
                    raise(sink);
                }
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != this.m_Iid)
            {
                throw new COMException("The component has no connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            IntPtr point = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(point, s_VTable);
            Point held = new Point { Container = this, References = 1 };
            lock (s_Points)
            {
                s_Points.Add(point, held);
            }
            // Mono aborts when a provider's finalizer unadvises through an RCW that was finalized
            // first, so the RCW stays reachable from here until its last reference is released.
            ppCP = (IConnectionPoint)Marshal.GetObjectForIUnknown(point);
            held.Rcw = ppCP;
            // The RCW holds references of its own; the one the point was created with is dropped.
            Marshal.Release(point);
            this.PointsFound++;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        private static IntPtr CreateVTable()
        {
            IntPtr vtable = Marshal.AllocHGlobal(IntPtr.Size * s_Methods.Length);
            for (int i = 0; i < s_Methods.Length; i++)
            {
                Marshal.WriteIntPtr(vtable, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(s_Methods[i]));
            }
            return vtable;
        }

        private static int QueryInterface(IntPtr self, ref Guid riid, out IntPtr ppv)
        {
            if (riid != IID_IUnknown && riid != typeof(IConnectionPoint).GUID)
            {
                ppv = IntPtr.Zero;
                return E_NOINTERFACE;
            }
            AddRef(self);
            ppv = self;
            return 0;
        }

        private static int AddRef(IntPtr self)
        {
            lock (s_Points)
            {
                return ++s_Points[self].References;
            }
        }

        private static int Release(IntPtr self)
        {
            lock (s_Points)
            {
                Point held = s_Points[self];
                if (--held.References == 0)
                {
                    held.Rcw = null;
                }
                return held.References;
            }
        }

        private static int GetConnectionInterface(IntPtr self, out Guid piid)
        {
            piid = Owner(self).m_Iid;
            return 0;
        }

        private static int GetConnectionPointContainer(IntPtr self, out IntPtr ppCPC)
        {
            ppCPC = Marshal.GetComInterfaceForObject(Owner(self), typeof(IConnectionPointContainer));
            return 0;
        }

        private static int Advise(IntPtr self, IntPtr pUnkSink, out int pdwCookie)
        {
            ConnectionPointContainer owner = Owner(self);
            object sink = Marshal.GetObjectForIUnknown(pUnkSink);
            lock (owner.m_Sinks)
            {
                pdwCookie = ++owner.m_NextCookie;
                owner.m_Sinks.Add(pdwCookie, sink);
            }
            return 0;
        }

        private static int Unadvise(IntPtr self, int dwCookie)
        {
            ConnectionPointContainer owner = Owner(self);
            lock (owner.m_Sinks)
            {
                return owner.m_Sinks.Remove(dwCookie) ? 0 : CONNECT_E_NOCONNECTION;
            }
        }

        private static int EnumConnections(IntPtr self, out IntPtr ppEnum)
        {
            ppEnum = IntPtr.Zero;
            return E_NOTIMPL;
        }

        private static ConnectionPointContainer Owner(IntPtr self)
        {
            lock (s_Points)
            {
                return s_Points[self].Container;
            }
        }

        private sealed class Point
        {
            public ConnectionPointContainer Container;
            public int References;
            public object Rcw;
        }
    }
}
