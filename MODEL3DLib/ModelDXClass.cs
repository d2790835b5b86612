/*
 * Declares COM interop types through which managed code drives a native 3D model component and
 * receives its events. IModelDX is the dual interface that carries the calls: moving, rotating,
 * scaling, resetting, pivot values and two pivot weights. ModelDXClass is the creatable coclass
 * wrapper. Each of its extern methods has no managed body, so the runtime forwards the call to the
 * native object. _IModelDXEvents_SinkHelper is the managed sink object for the event interface and
 * holds a connection cookie.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace MODEL3DLib
{
    /// <summary>
    /// FHidden keeps the sink out of type-library browsers, and ClassInterfaceType.None stops an
    /// automatic class interface from being generated, so COM sees the sink only through
    /// _IModelDXEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IModelDXEvents_SinkHelper : _IModelDXEvents
    {
        /// <summary>
        /// In COM connection points, Advise returns a cookie and Unadvise takes it back; the
        /// constructor starts this field at zero.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Being internal, the sink can only be created from inside this assembly.
        /// </summary>
        internal _IModelDXEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    /// <summary>
    /// The GUID must match the native interface ID. FDual means clients can call either through the
    /// vtable or through IDispatch, so the declaration order of members fixes the vtable slots, and
    /// reordering them misroutes early-bound calls.
    /// </summary>
    [ComImport, Guid("1B168764-027C-46e2-A65B-49CF23C4A6BC"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IModelDX
    {
        /// <summary>
        /// With InternalCall and Runtime there is no IL body: the runtime marshals each call to the
        /// native object, and a failing HRESULT surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void Init();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void Draw();
        /// <summary>
        /// Each coordinate is passed by value and marshalled one way, into the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void SetMove([In] int newX, [In] int newY, [In] int newZ);
        /// <summary>
        /// The native side fills all three out parameters; the caller gets nothing back if the call
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void GetMove(out int pValX, out int pValY, out int pValZ);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void SetRotate([In] int newX, [In] int newY, [In] int newZ);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void GetRotate(out int pValX, out int pValY, out int pValZ);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void SetScale([In] int newX, [In] int newY, [In] int newZ);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void GetScale(out int pValX, out int pValY, out int pValZ);
        /// <summary>
        /// DispIds are the numbers late-bound IDispatch callers use, so each one must stay equal to
        /// its native counterpart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void ResetState();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void SetPivotValue([In] int newX, [In] int newY, [In] int newZ);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void GetPivotValue(out int pValX, out int pValY, out int pValZ);
        /// <summary>
        /// The order of attributes in a list has no effect; DispId 13 binds the same way as the
        /// others.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPivotMaxValue([In] int newX, [In] int newY, [In] int newZ);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void GetPivotMaxValue(out int pValX, out int pValY, out int pValZ);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void SetPivotBarWeight([In] int newVal);
        /// <summary>
        /// Hex 0x10 is 16, continuing the sequence after 15. Under default signature preservation,
        /// the int return maps to the native retval out parameter.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetPivotBarWeight();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        void SetPivotValueWeight([In] int newVal);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetPivotValueWeight();
    }

    /// <summary>
    /// Runtime-callable wrapper for the native 3D model view coclass. The ComSourceInterfaces string is a
    /// double-NUL-terminated list of event interfaces that the runtime reads. Dropping the trailing
    /// terminators, or renaming _IModelDXEvents, breaks event hookup.
    /// </summary>
    [ComImport, Guid("8F137DD1-1DB9-4314-9F29-7AA6EF0215B9"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("MODEL3DLib._IModelDXEvents\0\0")]
    public class ModelDXClass : IModelDX, ModelDX, _IModelDXEvents_Event
    {
        /// <summary>
        /// Every method here repeats the DispId of its IModelDX twin, so calls through the class
        /// and through the interface reach the same native member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void Init();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void Draw();
        /// <summary>
        /// Declared virtual extern with no body, so the wrapper adds no managed logic before the
        /// native call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void SetMove([In] int newX, [In] int newY, [In] int newZ);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void GetMove(out int pValX, out int pValY, out int pValZ);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetRotate([In] int newX, [In] int newY, [In] int newZ);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void GetRotate(out int pValX, out int pValY, out int pValZ);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void SetScale([In] int newX, [In] int newY, [In] int newZ);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void GetScale(out int pValX, out int pValY, out int pValZ);
        /// <summary>
        /// ResetState takes no arguments; the state it restores exists only in the native object.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResetState();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern void SetPivotValue([In] int newX, [In] int newY, [In] int newZ);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetPivotValue(out int pValX, out int pValY, out int pValZ);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetPivotMaxValue([In] int newX, [In] int newY, [In] int newZ);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern void GetPivotMaxValue(out int pValX, out int pValY, out int pValZ);
        /// <summary>
        /// SetPivotBarWeight and SetPivotValueWeight each send a single int, unlike the three-axis
        /// setters.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetPivotBarWeight([In] int newVal);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetPivotBarWeight();
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetPivotValueWeight([In] int newVal);
        /// <summary>
        /// Returns the weight directly rather than through an out parameter; the runtime unwraps it
        /// from the native retval.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetPivotValueWeight();
    }
}
