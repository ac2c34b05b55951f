// Stand-in for the part of the runtime that Mono lacks: on Windows, adding a handler to an event of
// a [ComImport] class makes the runtime create the event provider named by the
// ComEventInterfaceAttribute of the class's _Event interface, with the COM object as its container,
// and keep it for that object. Under Mono the same add fails with BadImageFormatException ("Method
// has zero rva"), so callers subscribe through ComEvents.Of instead. As the runtime does when it
// cleans up an RCW, the providers still alive are disposed when the domain ends, before Mono
// finalizes what is left: a provider's finalizer run after its connection point's RCW aborts Mono.
namespace ComStandIns
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public static class ComEvents
    {
        private static readonly ConditionalWeakTable<object, Dictionary<Type, object>> s_Providers = new ConditionalWeakTable<object, Dictionary<Type, object>>();
        private static readonly List<WeakReference> s_Created = new List<WeakReference>();

        static ComEvents()
        {
            AppDomain.CurrentDomain.DomainUnload += DisposeProviders;
            AppDomain.CurrentDomain.ProcessExit += DisposeProviders;
        }

        /// <summary>
        /// Returns the event provider of the _Event interface T for the COM object, created on the
        /// first call for that object, so that a handler added through it can be removed through it.
        /// </summary>
        public static T Of<T>(object comObject) where T : class
        {
            Dictionary<Type, object> providers = s_Providers.GetOrCreateValue(comObject);
            lock (providers)
            {
                object provider;
                if (!providers.TryGetValue(typeof(T), out provider))
                {
                    ComEventInterfaceAttribute events = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
                    provider = Activator.CreateInstance(events.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { comObject }, null);
                    providers.Add(typeof(T), provider);
                    lock (s_Created)
                    {
                        s_Created.Add(new WeakReference(provider, true));
                    }
                }
                return (T)provider;
            }
        }

        private static void DisposeProviders(object sender, EventArgs e)
        {
            lock (s_Created)
            {
                foreach (WeakReference created in s_Created)
                {
                    IDisposable provider = created.Target as IDisposable;
                    if (provider != null)
                    {
                        provider.Dispose();
                    }
                }
            }
        }
    }
}
