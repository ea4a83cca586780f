/*
 * Declares the managed COM interop types for a signature-pad LCD control so .NET code can call it
 * and receive its notifications. _SigPlusLCD holds the callable methods, and SigPlusLCD combines
 * them with __SigPlusLCD_Event as the single type callers create. The control reports completion
 * through the IDispatch source interface __SigPlusLCD, whose four argument-less calls the runtime
 * turns into the .NET events and delegates declared at the end. Nothing here holds state; every
 * member forwards straight to the COM object, so signatures, order and dispatch IDs must match the
 * component's type library exactly.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SigPlusLCD1
{

    /// <summary>
    /// The control's dual interface. Because no InterfaceType is given, the runtime calls these
    /// methods through vtable slots in declaration order, so inserting, removing or reordering
    /// members shifts every later slot and makes calls land on the wrong native method even when
    /// the DispIds stay correct.
    /// </summary>
    [ComImport]
    [Guid("9B87F1B2-C9D0-4475-B34F-06CE9C446FE9")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SigPlusLCD {
        /// <summary>
        /// Returns a BSTR that the runtime converts to a managed string and frees. The delegates
        /// declared below carry no data, so this getter, GetAlphaPadReturn and GetSigString are
        /// where results are read from.
        /// </summary>
        [DispId(1610809576)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPinPadReturn();

        [DispId(1610809577)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAlphaPadReturn();

        /// <summary>
        /// Like the other Set methods below, it returns a VARIANT (UnmanagedType.Struct) that
        /// arrives as a boxed object or null. The bool argument is marshaled as a COM VARIANT_BOOL,
        /// which is the default for COM interfaces.
        /// </summary>
        [DispId(1610809578)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetAntiAlias(
            [In] bool enable,
            [In] double lineScale,
            [In] double spotSize);

        [DispId(1610809579)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetLCDTextMessageCancelStatus();

        [DispId(1610809580)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetImageFileFormat(
            [In] short intFormat);

        [DispId(1610809581)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetImageFileFormat();

        [DispId(1610809582)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetImageXSize(
            [In] short intSize);

        [DispId(1610809583)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetImageXSize();

        [DispId(1610809584)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetImageYSize(
            [In] short intSize);

        [DispId(1610809585)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetImageYSize();

        [DispId(1610809586)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetImagePenWidth(
            [In] short intSize);

        [DispId(1610809587)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetImagePenWidth();

        [DispId(1610809588)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetJustifyX(
            [In] short intSize);

        [DispId(1610809589)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetJustifyX();

        [DispId(1610809590)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetJustifyY(
            [In] short intSize);

        [DispId(1610809591)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetJustifyY();

        [DispId(1610809592)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetJustifyMode(
            [In] short intSize);

        [DispId(1610809593)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetJustifyMode();

        /// <summary>
        /// The two strings go out as BSTRs. The bool result is the control's own success flag, so a
        /// false here is not an exception and the caller must check it.
        /// </summary>
        [DispId(1610809594)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool WriteImageFile(
            [In, MarshalAs(UnmanagedType.BStr)] string strPath, 
            [In, MarshalAs(UnmanagedType.BStr)] string SigString);

        [DispId(1610809595)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetAlphaTitle(
            [In, MarshalAs(UnmanagedType.BStr)] string mytitle);

        [DispId(1610809596)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAlphaTitle();

        [DispId(1610809597)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetBeep(
            [In] bool mybeep);

        [DispId(1610809598)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetSingleCharacterClear(
            [In] bool myset);

        [DispId(1610809599)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetMask(
            [In] bool myMask);

        [DispId(1610809600)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetTabletComPort(
            [In] short intPort);

        [DispId(1610809601)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetTabletComPort();

        [DispId(1610809602)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetTabletType(
            [In] short intType);

        [DispId(1610809603)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetTabletType();

        [DispId(1610809604)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSigString();

        [DispId(1610809605)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetSigCompression(
            [In] short intMode);

        [DispId(1610809606)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetSigCompression();

        [DispId(1610809607)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SetTabletBaudRate(
            [In] short intRate);

        /// <summary>
        /// Takes a path as a BSTR and reports the outcome as a bool rather than throwing.
        /// </summary>
        [DispId(1610809608)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool GetSigFile(
            [In, MarshalAs(UnmanagedType.BStr)] string strPath);

        [DispId(1610809610)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CancelLCD();

        /// <summary>
        /// Unlike the setters above, this returns a 16-bit short instead of a VARIANT, so the
        /// caller gets a plain number with no unboxing.
        /// </summary>
        [DispId(1610809611)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short SetLCDSize(
            [In] short tablet);

        [DispId(1610809612)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short GetLCDSize();

        [DispId(1610809613)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearSig();

        [DispId(1610809614)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PaintLCD();

        [DispId(1610809615)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void NumericPinPad();

        [DispId(1610809616)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AlphaPinPad();

        /// <summary>
        /// Only fontPoint is a 32-bit int; every other numeric argument is a 16-bit short, and
        /// passing them in a different order or width would misalign the native call frame. The
        /// face name and message travel as BSTRs.
        /// </summary>
        [DispId(1610809625)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short LCDTextMessage(
            [In] int fontPoint,
            [In] short fontWeight,
            [In] short fontItalic,
            [In] short fontUnderline,
            [In] short fontPitchAndFamily,
            [In, MarshalAs(UnmanagedType.BStr)] string fontFaceName,
            [In, MarshalAs(UnmanagedType.BStr)] string strMessage,
            [In] short VerticalLineOffset);
    }

    /// <summary>
    /// Coclass interface of the control: new SigPlusLCD() creates SigPlusLCDClass.
    /// </summary>
    [ComImport]
    [Guid("9B87F1B2-C9D0-4475-B34F-06CE9C446FE9")]
    [CoClass(typeof(SigPlusLCDClass))]
    public interface SigPlusLCD : _SigPlusLCD, __SigPlusLCD_Event {
    }

    /// <summary>
    /// Source interface that the control calls back into. It is dispatch-only, so the COM object
    /// invokes handlers by DispId through IDispatch.Invoke, and slot order matters far less than
    /// the DispId numbers 1 to 4 below.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("C89DA3B4-95D9-470B-8829-241A8C460015")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface __SigPlusLCD {
        /// <summary>
        /// PreserveSig keeps the runtime from turning HRESULTs into exceptions, and the void return
        /// matches a dispatch event with no arguments.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void SigDone();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void PinDone();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void AlphaDone();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void LCDTextMessageDone();
    }

    /// <summary>
    /// .NET face of __SigPlusLCD; the runtime hands its events to __SigPlusLCD_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(__SigPlusLCD), typeof(__SigPlusLCD_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface __SigPlusLCD_Event {
        /// <summary>
        /// Each event here pairs by name with a method of __SigPlusLCD. Adding a handler makes the
        /// provider named in ComEventInterface connect to the control's connection point, and
        /// removing the last handler disconnects it.
        /// </summary>
        event __SigPlusLCD_SigDoneEventHandler SigDone;

        event __SigPlusLCD_PinDoneEventHandler PinDone;

        event __SigPlusLCD_AlphaDoneEventHandler AlphaDone;

        event __SigPlusLCD_LCDTextMessageDoneEventHandler LCDTextMessageDone;
    }

    /// <summary>
    /// All four delegates take no parameters and return nothing, matching the argument-less
    /// dispatch events. ComVisible(false) keeps them, like the event interface above, out of
    /// anything exported back to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void __SigPlusLCD_AlphaDoneEventHandler();

    [ComVisible(false)]
    public delegate void __SigPlusLCD_LCDTextMessageDoneEventHandler();

    [ComVisible(false)]
    public delegate void __SigPlusLCD_PinDoneEventHandler();

    [ComVisible(false)]
    public delegate void __SigPlusLCD_SigDoneEventHandler();
}
