/*
 * Wraps a COM signature-pad control for .NET and relays the control's four completion
 * notifications to managed handlers. SigPlusLCDClass is created through COM and forwards each
 * extern method to the control by its DispId. Each event handler added to
 * __SigPlusLCD_EventProvider gets its own __SigPlusLCD_SinkHelper, which is registered with the
 * control's connection point. The control then calls the sink's SigDone, PinDone, AlphaDone or
 * LCDTextMessageDone, and the sink invokes the one delegate it holds. The provider finds the
 * connection point when the first handler is added, and releases it when the last handler is
 * removed or the provider is disposed.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;


#pragma warning disable CS1591

namespace SigPlusLCD1
{
    
    /// <summary>
    /// ComImport with this Guid makes `new SigPlusLCDClass()` create the COM object registered
    /// under that class id, not a managed instance. The string given to ComSourceInterfaces is a
    /// list of outgoing interface names separated and ended by null characters.
    /// ClassInterfaceType.None means no extra class interface is generated, so callers reach
    /// members only through the interfaces listed after the colon.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("SigPlusLCD1.__SigPlusLCD\0\0")]
    [Guid("FC9E3F4C-9869-4A6D-B6AF-C0A898DCF3A3")]
    [TypeLibType(TypeLibTypeFlags.FControl)]
    [ComImport]
    public class SigPlusLCDClass : _SigPlusLCD, SigPlusLCD, __SigPlusLCD_Event
    {
        /// <summary>
        /// Every InternalCall extern member in this class has no managed body; the runtime forwards
        /// the call to the COM object. The DispId is the member id used when the object is reached
        /// through IDispatch, so it must match the control's own numbering.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809583)]
        public virtual extern short GetImageXSize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809585)]
        public virtual extern short GetImageYSize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809587)]
        public virtual extern short GetImagePenWidth();

        /// <summary>
        /// VariantBool converts the flag to a COM VARIANT_BOOL, where true is -1 and false is 0.
        /// The Struct return attribute means a VARIANT comes back and is unpacked into an object,
        /// so callers must cast or ignore it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809578)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetAntiAlias([MarshalAs(UnmanagedType.VariantBool), In] bool enable, [In] double lineScale, [In] double spotSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809616)]
        public virtual extern void AlphaPinPad();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809581)]
        public virtual extern short GetImageFileFormat();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809610)]
        public virtual extern void CancelLCD();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809612)]
        public virtual extern short GetLCDSize();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809614)]
        public virtual extern void PaintLCD();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809615)]
        public virtual extern void NumericPinPad();

        /// <summary>
        /// The format code is passed straight to the control as a 16-bit value. This method does no
        /// range check, and the same holds for the other short setters below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809580)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetImageFileFormat([In] short intFormat);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809582)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetImageXSize([In] short intSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809584)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetImageYSize([In] short intSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809586)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetImagePenWidth([In] short intSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809611)]
        public virtual extern short SetLCDSize([In] short tablet);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809599)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetMask([MarshalAs(UnmanagedType.VariantBool), In] bool myMask);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809605)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetSigCompression([In] short intMode);

        /// <summary>
        /// BStr return marshaling copies the COM string into a managed string and frees the native
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809577)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAlphaPadReturn();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809593)]
        public virtual extern short GetJustifyMode();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809589)]
        public virtual extern short GetJustifyX();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809591)]
        public virtual extern short GetJustifyY();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809596)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAlphaTitle();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809606)]
        public virtual extern short GetSigCompression();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809601)]
        public virtual extern short GetTabletComPort();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809603)]
        public virtual extern short GetTabletType();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809592)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetJustifyMode([In] short intSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809588)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetJustifyX([In] short intSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809590)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetJustifyY([In] short intSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809595)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetAlphaTitle([MarshalAs(UnmanagedType.BStr), In] string mytitle);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809597)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetBeep([MarshalAs(UnmanagedType.VariantBool), In] bool mybeep);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809598)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetSingleCharacterClear([MarshalAs(UnmanagedType.VariantBool), In] bool myset);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809607)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetTabletBaudRate([In] short intRate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809600)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetTabletComPort([In] short intPort);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809602)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SetTabletType([In] short intType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809613)]
        public virtual extern void ClearSig();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809579)]
        public virtual extern bool GetLCDTextMessageCancelStatus();

        /// <summary>
        /// fontPoint is a 32-bit int, while every other numeric argument is a 16-bit short. The
        /// face name and the message are each passed as a BSTR. The short result is returned as the
        /// control produces it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809625)]
        public virtual extern short LCDTextMessage([In] int fontPoint, [In] short fontWeight, [In] short fontItalic, [In] short fontUnderline, [In] short fontPitchAndFamily, [MarshalAs(UnmanagedType.BStr), In] string fontFaceName, [MarshalAs(UnmanagedType.BStr), In] string strMessage, [In] short VerticalLineOffset);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809608)]
        public virtual extern bool GetSigFile([MarshalAs(UnmanagedType.BStr), In] string strPath);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809604)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSigString();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809576)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPinPadReturn();

        /// <summary>
        /// The signature string is passed in along with the output path, so an image can be written
        /// from a string obtained earlier through GetSigString.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809594)]
        public virtual extern bool WriteImageFile([MarshalAs(UnmanagedType.BStr), In] string strPath, [MarshalAs(UnmanagedType.BStr), In] string SigString);

        /// <summary>
        /// The four events have no managed body, and handlers attach through the event interface
        /// the class implements rather than through code here.
        /// </summary>
        public virtual extern event __SigPlusLCD_SigDoneEventHandler SigDone;

        public virtual extern event __SigPlusLCD_PinDoneEventHandler PinDone;

        public virtual extern event __SigPlusLCD_AlphaDoneEventHandler AlphaDone;

        public virtual extern event __SigPlusLCD_LCDTextMessageDoneEventHandler LCDTextMessageDone;
    }

    /// <summary>
    /// Acts as the COM sink object handed to Advise, implementing the outgoing interface
    /// __SigPlusLCD. The provider fills in exactly one delegate field per instance, and the public
    /// fields let it write both the delegate and the cookie directly.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __SigPlusLCD_SinkHelper : __SigPlusLCD
    {
        public __SigPlusLCD_SigDoneEventHandler m_SigDoneDelegate;
        public __SigPlusLCD_PinDoneEventHandler m_PinDoneDelegate;
        public __SigPlusLCD_AlphaDoneEventHandler m_AlphaDoneDelegate;
        public __SigPlusLCD_LCDTextMessageDoneEventHandler m_LCDTextMessageDoneDelegate;
        /// <summary>
        /// Holds the connection cookie, which Advise writes through an out argument on this field.
        /// It is the only value Unadvise takes to detach this sink.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// An advised sink receives all four callbacks, not only the one it was made for. Each
        /// callback therefore checks its own delegate first. For example, with one SigDone handler
        /// and one PinDone handler, two sinks are advised; a SigDone from the control reaches both,
        /// but only the first runs a delegate.
        /// </summary>
        public void SigDone()
        {
            if (m_SigDoneDelegate == null)
                return;
            m_SigDoneDelegate();
        }

        public void PinDone()
        {
            if (m_PinDoneDelegate == null)
                return;
            m_PinDoneDelegate();
        }

        public void AlphaDone()
        {
            if (m_AlphaDoneDelegate == null)
                return;
            m_AlphaDoneDelegate();
        }

        public void LCDTextMessageDone()
        {
            if (m_LCDTextMessageDoneDelegate == null)
                return;
            m_LCDTextMessageDoneDelegate();
        }

        /// <summary>
        /// Internal, so only code in this assembly can create sinks. The cookie stays 0 until
        /// Advise assigns one.
        /// </summary>
        internal __SigPlusLCD_SinkHelper()
        {
            m_dwCookie = 0;
            m_SigDoneDelegate = null;
            m_PinDoneDelegate = null;
            m_AlphaDoneDelegate = null;
            m_LCDTextMessageDoneDelegate = null;
        }
    }

    /// <summary>
    /// Shares one connection point and one list of sinks across all four events. Every add, remove
    /// and Dispose locks on this instance.
    /// </summary>
    internal sealed class __SigPlusLCD_EventProvider : __SigPlusLCD_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// This list and m_ConnectionPoint are both null before the first add and again after the
        /// last remove or Dispose, and both non-null otherwise. The remove accessors treat a null
        /// list as having nothing subscribed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            // Looks up the connection point once, on the first handler added to any event, by the
            // source interface's IID.
            Guid riid = typeof(__SigPlusLCD).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out m_ConnectionPoint);
            // Creating the list here, together with the connection point, keeps the two fields set
            // or cleared as a pair.
            m_aEventSinkHelpers = new ArrayList();
        }

        public event __SigPlusLCD_SigDoneEventHandler SigDone
        {
            add
            {
                // Locks on the provider itself, so concurrent subscriptions to any of the four
                // events cannot race on Init or on the shared list.
                Monitor.Enter(this);
                try
                {
                    // After the last handler has been removed, both fields are null again, so a
                    // later add runs Init and looks the connection point up afresh.
                    if (m_ConnectionPoint == null)
                        Init();
                    // Each handler gets its own sink and cookie. Adding the same delegate twice
                    // advises two sinks, and it takes two removes to detach both.
                    __SigPlusLCD_SinkHelper helper = new __SigPlusLCD_SinkHelper();
                    // Advise runs before the delegate is stored. If Advise throws, the helper is
                    // never added to the list, so nothing is left registered on the managed side.
                    // The lock is still released in finally. The cookie is the only key Unadvise
                    // accepts later, so it is kept on the helper that it belongs to.
                    m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    helper.m_SigDoneDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        // The count is read before the loop; this stays in range because the loop
                        // exits right after the one RemoveAt.
                        int count = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            __SigPlusLCD_SinkHelper helper = (__SigPlusLCD_SinkHelper)m_aEventSinkHelpers[i];
                            // Delegate equality compares target and method, so a new delegate made
                            // from the same method on the same object still matches. Only the
                            // first match in list order is removed.
                            if (helper.m_SigDoneDelegate != null && helper.m_SigDoneDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The count was taken before RemoveAt, so a value of 1 means the
                                // list is now empty. For example, with two SigDone handlers the
                                // first remove sees 2 and keeps the connection point; the second
                                // sees 1 and releases it.
                                if (count == 1)
                                {
                                    // ReleaseComObject drops the runtime callable wrapper's
                                    // reference to the connection point. Nulling the field
                                    // afterwards makes the next add run Init.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as SigDone, but the handler is stored in m_PinDoneDelegate, so only PinDone
        /// callbacks reach it.
        /// </summary>
        public event __SigPlusLCD_PinDoneEventHandler PinDone
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    __SigPlusLCD_SinkHelper helper = new __SigPlusLCD_SinkHelper();
                    m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    helper.m_PinDoneDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    // Removing before any add, or removing a delegate that was never added, leaves
                    // everything unchanged.
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            __SigPlusLCD_SinkHelper helper = (__SigPlusLCD_SinkHelper)m_aEventSinkHelpers[i];
                            if (helper.m_PinDoneDelegate != null && helper.m_PinDoneDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as SigDone, with the handler stored in m_AlphaDoneDelegate.
        /// </summary>
        public event __SigPlusLCD_AlphaDoneEventHandler AlphaDone
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    __SigPlusLCD_SinkHelper helper = new __SigPlusLCD_SinkHelper();
                    m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    helper.m_AlphaDoneDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            __SigPlusLCD_SinkHelper helper = (__SigPlusLCD_SinkHelper)m_aEventSinkHelpers[i];
                            if (helper.m_AlphaDoneDelegate != null && helper.m_AlphaDoneDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as SigDone, with the handler stored in m_LCDTextMessageDoneDelegate.
        /// </summary>
        public event __SigPlusLCD_LCDTextMessageDoneEventHandler LCDTextMessageDone
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    __SigPlusLCD_SinkHelper helper = new __SigPlusLCD_SinkHelper();
                    m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    helper.m_LCDTextMessageDoneDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            __SigPlusLCD_SinkHelper helper = (__SigPlusLCD_SinkHelper)m_aEventSinkHelpers[i];
                            if (helper.m_LCDTextMessageDoneDelegate != null && helper.m_LCDTextMessageDoneDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Here too, count is the size before removal, so the connection
                                // point is released only when this was the last sink of any event
                                // type.
                                if (count == 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object is not a connection point container.
        /// No COM call happens until the first handler is added.
        /// </summary>
        public __SigPlusLCD_EventProvider(object container)
        {
            m_ConnectionPointContainer = ((IConnectionPointContainer)container);
        }

        /// <summary>
        /// Unadvises every sink that is still advised and releases the connection point, as
        /// removing the last handler does.
        /// </summary>
        public void Dispose()
        {
            Monitor.Enter(this);
            try
            {
                // A non-null connection point implies the list is set as well. A second Dispose
                // finds it null and does nothing.
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    // Unadvises sinks of all four event types, using each sink's own cookie. The
                    // list is then dropped as a whole instead of being emptied item by item.
                    for (int i = 0; i < count; i++)
                        m_ConnectionPoint.Unadvise(((__SigPlusLCD_SinkHelper)m_aEventSinkHelpers[i]).m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
            // Runs after the lock is released and on every call, including calls that found
            // nothing to release.
            System.GC.SuppressFinalize(this);
        }
    }
}
