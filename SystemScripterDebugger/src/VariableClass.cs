/*
 * Declares the creatable COM coclass behind IVariable. It exposes the same five dispatch members
 * with the same DispIds, and each extern method is forwarded by the runtime to the COM object.
 */
namespace SystemScripterDebugger
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so the DispIds here must stay
    /// in step with IVariable's.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("E3746B5C-165A-4D38-8E32-9C6445714246"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class VariableClass : IVariable, Variable
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetName();
        /// <summary>
        /// This declaration hides System.Object.GetType, so calling GetType on a VariableClass
        /// reference invokes DispId 3 and does not return the managed runtime type.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetType();
        /// <summary>
        /// The result is an untyped IDispatch object; cast it to the expected collection interface
        /// before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object GetSubVariables();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void Free();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetStackDescription();
    }
}
