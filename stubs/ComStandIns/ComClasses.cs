// Stand-in for COM class registration (this machine has no registry and no ole32.dll). Under Mono,
// creating a [ComImport] class first looks in ExtensibleClassFactory's private static Hashtable
// "hashtable", keyed by the class's Type, for an ObjectCreationDelegate, and only then calls
// CoCreateInstance. Register puts a delegate there, so that new Application() or new Document()
// lands in a managed stand-in through Mono's COM marshalling.
namespace ComStandIns
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    public static class ComClasses
    {
        /// <summary>
        /// Makes every later creation of comClass, a [ComImport] class, wrap what create returns.
        /// </summary>
        public static void Register(Type comClass, Func<object> create)
        {
            FieldInfo field = typeof(ExtensibleClassFactory).GetField("hashtable", BindingFlags.NonPublic | BindingFlags.Static);
            Hashtable factories = (Hashtable)field.GetValue(null);
            lock (factories)
            {
                factories[comClass] = new ObjectCreationDelegate(aggregator => Marshal.GetIUnknownForObject(create()));
            }
        }
    }
}
