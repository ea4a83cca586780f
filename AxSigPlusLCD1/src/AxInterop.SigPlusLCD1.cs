/*
 * Wraps an ActiveX control, identified by its CLSID, as a Windows Forms control: its COM methods
 * become virtual .NET methods and its four COM events become .NET EventHandler events. AxHost
 * calls AttachInterfaces, which casts the underlying control to the _SigPlusLCD interface and
 * stores it in ocx. Every public method throws InvalidActiveXStateException while ocx is null;
 * otherwise it forwards its arguments and returns the COM result unchanged. CreateSink connects an
 * AxSigPlusLCDEventMulticaster to the control's __SigPlusLCD source interface, and DetachSink
 * disconnects it. The multicaster's callbacks call the internal Raise methods here, which fire the
 * matching .NET events with this control as sender.
 */
namespace AxSigPlusLCD1 {
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// DesignTimeVisible lets the designer show this control, and DefaultEvent makes SigDone the
    /// handler the designer creates on double-click. ClsidAttribute ties the type to the same COM
    /// class that the constructor passes to AxHost.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.ComponentModel.DefaultEvent("SigDone")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{fc9e3f4c-9869-4a6d-b6af-c0a898dcf3a3}")]
    public class AxSigPlusLCD : System.Windows.Forms.AxHost {
        /// <summary>
        /// Typed view of the ActiveX object, set only in AttachInterfaces. It stays null if that
        /// cast throws, because the exception is swallowed there, and then every public method
        /// throws instead of calling through.
        /// </summary>
        private SigPlusLCD1._SigPlusLCD ocx;
        /// <summary>
        /// Receives the COM event callbacks and keeps a reference back to this control so it can
        /// raise the .NET events. It is created in CreateSink.
        /// </summary>
        private AxSigPlusLCDEventMulticaster eventMulticaster;
        /// <summary>
        /// Live connection between the ActiveX event source and eventMulticaster. DetachSink ends
        /// it through Disconnect. If CreateSink threw before assigning it, it stays null and the
        /// Disconnect call throws, which DetachSink's catch absorbs.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The CLSID string handed to AxHost selects the COM class to instantiate. It must match
        /// the ClsidAttribute value above, or design-time and run-time identities of the control
        /// disagree.
        /// </summary>
        public AxSigPlusLCD() : 
                base("fc9e3f4c-9869-4a6d-b6af-c0a898dcf3a3") {
        }

        /// <summary>
        /// Raised through RaiseOnSigDone when the COM object calls SigDone on the multicaster. The
        /// same path holds for the three events below, each with its own Raise method.
        /// </summary>
        public event System.EventHandler SigDone;
        
        public event System.EventHandler PinDone;
        
        public event System.EventHandler AlphaDone;
        
        public event System.EventHandler LCDTextMessageDone;
        
        /// <summary>
        /// Forwards the path string untouched and returns the control's bool result. No path checks
        /// happen in the wrapper.
        /// </summary>
        public virtual bool GetSigFile(string strPath) {
            // Same guard as in every method below: the exception names the member and marks the
            // call as a method invocation, so a caller learns which call ran before ocx was set.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSigFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSigFile(strPath);
        }
        
        public virtual void CancelLCD() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CancelLCD", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CancelLCD();
        }
        
        /// <summary>
        /// The short goes to the control with no range check, and the control's short reply is
        /// returned as is.
        /// </summary>
        public virtual short SetLCDSize(short tablet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLCDSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetLCDSize(tablet);
        }
        
        /// <summary>
        /// Reads the value back from the control each time, since the wrapper keeps no copy of what
        /// SetLCDSize sent.
        /// </summary>
        public virtual short GetLCDSize() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLCDSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLCDSize();
        }
        
        public virtual void ClearSig() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearSig", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearSig();
        }
        
        public virtual void PaintLCD() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PaintLCD", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PaintLCD();
        }
        
        public virtual void NumericPinPad() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumericPinPad", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NumericPinPad();
        }
        
        public virtual void AlphaPinPad() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AlphaPinPad", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AlphaPinPad();
        }
        
        /// <summary>
        /// All eight arguments are passed in the same order to the COM method, including both
        /// strings, with no validation or defaulting. Any font or message handling and the short
        /// return code come from the control.
        /// </summary>
        public virtual short LCDTextMessage(int fontPoint, short fontWeight, short fontItalic, short fontUnderline, short fontPitchAndFamily, string fontFaceName, string strMessage, short verticalLineOffset) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LCDTextMessage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LCDTextMessage(fontPoint, fontWeight, fontItalic, fontUnderline, fontPitchAndFamily, fontFaceName, strMessage, verticalLineOffset);
        }
        
        /// <summary>
        /// Returns the control's string directly. The wrapper does not cache it, so two calls may
        /// differ if the control's state changed in between.
        /// </summary>
        public virtual string GetPinPadReturn() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPinPadReturn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPinPadReturn();
        }
        
        /// <summary>
        /// Same pass-through as GetPinPadReturn, but calls the alpha counterpart on the control.
        /// </summary>
        public virtual string GetAlphaPadReturn() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAlphaPadReturn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetAlphaPadReturn();
        }
        
        /// <summary>
        /// The COM method's result arrives as an object, probably from a Variant, and is handed
        /// back unconverted; callers must inspect its runtime type themselves. The same holds for
        /// every Set method below that returns object.
        /// </summary>
        public virtual object SetAntiAlias(bool enable, double lineScale, double spotSize) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAntiAlias", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetAntiAlias(enable, lineScale, spotSize);
        }
        
        /// <summary>
        /// Returns the control's bool as is; the wrapper adds no state of its own.
        /// </summary>
        public virtual bool GetLCDTextMessageCancelStatus() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLCDTextMessageCancelStatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLCDTextMessageCancelStatus();
        }
        
        /// <summary>
        /// This and the Get/Set pairs that follow for X size, Y size, pen width and justification
        /// are independent COM calls. Setting one and reading it back makes two round trips to the
        /// control.
        /// </summary>
        public virtual object SetImageFileFormat(short intFormat) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetImageFileFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetImageFileFormat(intFormat);
        }
        
        public virtual short GetImageFileFormat() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetImageFileFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetImageFileFormat();
        }
        
        /// <summary>
        /// The short is forwarded without bounds checking; any limits are enforced, if at all, by
        /// the control.
        /// </summary>
        public virtual object SetImageXSize(short intSize) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetImageXSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetImageXSize(intSize);
        }
        
        public virtual short GetImageXSize() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetImageXSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetImageXSize();
        }
        
        public virtual object SetImageYSize(short intSize) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetImageYSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetImageYSize(intSize);
        }
        
        public virtual short GetImageYSize() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetImageYSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetImageYSize();
        }
        
        public virtual object SetImagePenWidth(short intSize) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetImagePenWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetImagePenWidth(intSize);
        }
        
        public virtual short GetImagePenWidth() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetImagePenWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetImagePenWidth();
        }
        
        /// <summary>
        /// Justification X, Y and mode are three separate settings on the control, each with its
        /// own getter.
        /// </summary>
        public virtual object SetJustifyX(short intSize) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJustifyX", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetJustifyX(intSize);
        }
        
        public virtual short GetJustifyX() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJustifyX", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetJustifyX();
        }
        
        public virtual object SetJustifyY(short intSize) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJustifyY", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetJustifyY(intSize);
        }
        
        public virtual short GetJustifyY() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJustifyY", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetJustifyY();
        }
        
        public virtual object SetJustifyMode(short intSize) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetJustifyMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetJustifyMode(intSize);
        }
        
        public virtual short GetJustifyMode() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetJustifyMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetJustifyMode();
        }
        
        /// <summary>
        /// Both strings are passed through unchanged; the bool result is whatever the control
        /// reports.
        /// </summary>
        public virtual bool WriteImageFile(string strPath, string sigString) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WriteImageFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.WriteImageFile(strPath, sigString);
        }
        
        /// <summary>
        /// The title string is forwarded, and GetAlphaTitle reads it back from the control rather
        /// than from a field here.
        /// </summary>
        public virtual object SetAlphaTitle(string mytitle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAlphaTitle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetAlphaTitle(mytitle);
        }
        
        public virtual string GetAlphaTitle() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAlphaTitle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetAlphaTitle();
        }
        
        /// <summary>
        /// This and the next two setters take a bool and return the control's object result
        /// unchanged.
        /// </summary>
        public virtual object SetBeep(bool mybeep) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBeep", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetBeep(mybeep);
        }
        
        public virtual object SetSingleCharacterClear(bool myset) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSingleCharacterClear", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetSingleCharacterClear(myset);
        }
        
        public virtual object SetMask(bool myMask) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMask", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetMask(myMask);
        }
        
        /// <summary>
        /// The port number is forwarded as a short with no check; GetTabletComPort asks the control
        /// for its current value.
        /// </summary>
        public virtual object SetTabletComPort(short intPort) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTabletComPort", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetTabletComPort(intPort);
        }
        
        public virtual short GetTabletComPort() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTabletComPort", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetTabletComPort();
        }
        
        /// <summary>
        /// The type code is passed through as a short, and GetTabletType reads it back from the
        /// control.
        /// </summary>
        public virtual object SetTabletType(short intType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTabletType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetTabletType(intType);
        }
        
        public virtual short GetTabletType() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTabletType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetTabletType();
        }
        
        /// <summary>
        /// Returns the control's string form directly, with no caching or conversion in the
        /// wrapper.
        /// </summary>
        public virtual string GetSigString() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSigString", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSigString();
        }
        
        /// <summary>
        /// The mode is a short passed through; GetSigCompression reads the control's current value.
        /// </summary>
        public virtual object SetSigCompression(short intMode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSigCompression", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetSigCompression(intMode);
        }
        
        public virtual short GetSigCompression() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSigCompression", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSigCompression();
        }
        
        /// <summary>
        /// Unlike most settings here, this one has no matching getter in the wrapper, so the rate
        /// can only be written.
        /// </summary>
        public virtual object SetTabletBaudRate(short intRate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTabletBaudRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetTabletBaudRate(intRate);
        }
        
        /// <summary>
        /// The multicaster must exist before the cookie, because the cookie registers that object
        /// with the control's connection point for the __SigPlusLCD interface. It also passes
        /// this.ocx, so AttachInterfaces must already have set it. A failure here is swallowed: the
        /// control stays usable, but none of the four .NET events will fire.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxSigPlusLCDEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SigPlusLCD1.__SigPlusLCD));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// Ends the event connection made in CreateSink. Any exception, including one from a cookie
        /// that was never created, is absorbed, so teardown always continues.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// GetOcx yields the underlying ActiveX object, and the cast exposes its methods through
        /// _SigPlusLCD. If the cast fails, ocx stays null and every public method reports
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((SigPlusLCD1._SigPlusLCD)(this.GetOcx()));
            }
            catch (System.Exception) {
            }
        }
        
        /// <summary>
        /// The null check skips the call when no handler is attached. This and the other Raise
        /// methods are internal so only the multicaster in this assembly can fire the events.
        /// </summary>
        internal void RaiseOnSigDone(object sender, System.EventArgs e) {
            if ((this.SigDone != null)) {
                this.SigDone(sender, e);
            }
        }
        
        internal void RaiseOnPinDone(object sender, System.EventArgs e) {
            if ((this.PinDone != null)) {
                this.PinDone(sender, e);
            }
        }
        
        internal void RaiseOnAlphaDone(object sender, System.EventArgs e) {
            if ((this.AlphaDone != null)) {
                this.AlphaDone(sender, e);
            }
        }
        
        internal void RaiseOnLCDTextMessageDone(object sender, System.EventArgs e) {
            if ((this.LCDTextMessageDone != null)) {
                this.LCDTextMessageDone(sender, e);
            }
        }
    }
    
    /// <summary>
    /// ClassInterfaceType.None stops COM from getting a generated class interface, so the event
    /// source sees this object only through the __SigPlusLCD interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxSigPlusLCDEventMulticaster : SigPlusLCD1.__SigPlusLCD {
        
        /// <summary>
        /// The control whose events are raised. It is set once in the constructor and also used as
        /// the sender.
        /// </summary>
        private AxSigPlusLCD parent;
        
        public AxSigPlusLCDEventMulticaster(AxSigPlusLCD parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Invoked by the COM object through the connection point. It builds a new EventArgs per
        /// call and passes the parent, not this multicaster, as sender, so handlers receive the
        /// visible control.
        /// </summary>
        public virtual void SigDone() {
            this.parent.RaiseOnSigDone(this.parent, new System.EventArgs());
        }

        /// <summary>
        /// Same relay pattern as SigDone, routed to RaiseOnPinDone.
        /// </summary>
        public virtual void PinDone() {
            this.parent.RaiseOnPinDone(this.parent, new System.EventArgs());
        }
        
        /// <summary>
        /// Same relay pattern as SigDone, routed to RaiseOnAlphaDone.
        /// </summary>
        public virtual void AlphaDone() {
            this.parent.RaiseOnAlphaDone(this.parent, new System.EventArgs());
        }
        
        /// <summary>
        /// Same relay pattern as SigDone, routed to RaiseOnLCDTextMessageDone.
        /// </summary>
        public virtual void LCDTextMessageDone() {
            this.parent.RaiseOnLCDTextMessageDone(this.parent, new System.EventArgs());
        }
    }
}
