// Stand-in for the signature pad's COM control and its device, for running the interop under Mono
// on Linux. Register() plays what installing the control does on Windows: it registers the class
// factory under SigPlusLCDClass's CLSID with the stand-in for COM activation (../ole32.c), so that
// new SigPlusLCD() creates this class.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using SigPlusLCD1;

namespace SigPadStandIn
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SigPlusLCDStandIn : _SigPlusLCD, IConnectionPointContainer, IConnectionPoint
    {
        private short imageFileFormat, imageXSize, imageYSize, imagePenWidth;
        private short justifyX, justifyY, justifyMode, tabletComPort, tabletType, sigCompression;
        private short tabletBaudRate, lcdSize;
        private bool antiAlias, beep, singleCharacterClear, mask, lcdCancelled;
        private double antiAliasLineScale, antiAliasSpotSize;
        private string alphaTitle = "", sigString = "", pinPadReturn = "", alphaPadReturn = "";
        private readonly Dictionary<int, __SigPlusLCD> sinks = new Dictionary<int, __SigPlusLCD>();
        private int lastCookie;

        public SigPlusLCDStandIn()
        {
            PersonAtPad.Pad = this;
        }

        public static void Register()
        {
            Guid clsid = typeof(SigPlusLCDClass).GUID;
            int cookie;
            Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref clsid, new ClassFactory(), 4, 1, out cookie));
        }

        [DllImport("ole32")]
        private static extern int CoRegisterClassObject(ref Guid rclsid, [MarshalAs(UnmanagedType.IUnknown)] object pUnk, int dwClsContext, int flags, out int lpdwRegister);

        internal void AddStroke(string stroke)
        {
            sigString += (sigString.Length == 0 ? "" : ";") + stroke;
            Raise(sink => sink.SigDone());
        }

        private void Raise(Action<__SigPlusLCD> call)
        {
            foreach (__SigPlusLCD sink in new List<__SigPlusLCD>(sinks.Values))
                call(sink);
        }

        private static string TakeKeys()
        {
            string keys = PersonAtPad.Keys;
            PersonAtPad.Keys = "";
            return keys;
        }

        private static ImageFormat FormatOf(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".bmp": return ImageFormat.Bmp;
                case ".gif": return ImageFormat.Gif;
                case ".jpg": case ".jpeg": return ImageFormat.Jpeg;
                case ".tif": case ".tiff": return ImageFormat.Tiff;
                default: return ImageFormat.Png;
            }
        }

        public string GetPinPadReturn() { return pinPadReturn; }

        public string GetAlphaPadReturn() { return alphaPadReturn; }

        public object SetAntiAlias(bool enable, double lineScale, double spotSize)
        {
            antiAlias = enable;
            antiAliasLineScale = lineScale;
            antiAliasSpotSize = spotSize;
            return null;
        }

        public bool GetLCDTextMessageCancelStatus() { return lcdCancelled; }

        public object SetImageFileFormat(short intFormat) { imageFileFormat = intFormat; return null; }

        public short GetImageFileFormat() { return imageFileFormat; }

        public object SetImageXSize(short intSize) { imageXSize = intSize; return null; }

        public short GetImageXSize() { return imageXSize; }

        public object SetImageYSize(short intSize) { imageYSize = intSize; return null; }

        public short GetImageYSize() { return imageYSize; }

        public object SetImagePenWidth(short intSize) { imagePenWidth = intSize; return null; }

        public short GetImagePenWidth() { return imagePenWidth; }

        public object SetJustifyX(short intSize) { justifyX = intSize; return null; }

        public short GetJustifyX() { return justifyX; }

        public object SetJustifyY(short intSize) { justifyY = intSize; return null; }

        public short GetJustifyY() { return justifyY; }

        public object SetJustifyMode(short intSize) { justifyMode = intSize; return null; }

        public short GetJustifyMode() { return justifyMode; }

        /// <summary>
        /// Draws the strokes of SigString, "x,y x,y ...;x,y ...", in the format of the path's
        /// extension; false when the string can't be read or the file can't be written.
        /// </summary>
        public bool WriteImageFile(string strPath, string SigString)
        {
            try
            {
                using (Bitmap image = new Bitmap(imageXSize, imageYSize))
                using (Graphics graphics = Graphics.FromImage(image))
                using (Pen pen = new Pen(Color.Black, imagePenWidth))
                {
                    graphics.Clear(Color.White);
                    foreach (string stroke in SigString.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        Point[] points = Array.ConvertAll(stroke.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), point =>
                        {
                            string[] xy = point.Split(',');
                            return new Point(int.Parse(xy[0]), int.Parse(xy[1]));
                        });
                        graphics.DrawLines(pen, points);
                    }
                    image.Save(strPath, FormatOf(strPath));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public object SetAlphaTitle(string mytitle) { alphaTitle = mytitle; return null; }

        public string GetAlphaTitle() { return alphaTitle; }

        public object SetBeep(bool mybeep) { beep = mybeep; return null; }

        public object SetSingleCharacterClear(bool myset) { singleCharacterClear = myset; return null; }

        public object SetMask(bool myMask) { mask = myMask; return null; }

        public object SetTabletComPort(short intPort) { tabletComPort = intPort; return null; }

        public short GetTabletComPort() { return tabletComPort; }

        public object SetTabletType(short intType) { tabletType = intType; return null; }

        public short GetTabletType() { return tabletType; }

        public string GetSigString() { return sigString; }

        public object SetSigCompression(short intMode) { sigCompression = intMode; return null; }

        public short GetSigCompression() { return sigCompression; }

        public object SetTabletBaudRate(short intRate) { tabletBaudRate = intRate; return null; }

        public bool GetSigFile(string strPath)
        {
            try
            {
                File.WriteAllText(strPath, sigString);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void CancelLCD()
        {
            PersonAtPad.Lcd = "";
            lcdCancelled = true;
        }

        public short SetLCDSize(short tablet) { return lcdSize = tablet; }

        public short GetLCDSize() { return lcdSize; }

        public void ClearSig() { sigString = ""; }

        public void PaintLCD() { throw new NotImplementedException(); }

        public void NumericPinPad()
        {
            pinPadReturn = TakeKeys();
            Raise(sink => sink.PinDone());
        }

        public void AlphaPinPad()
        {
            alphaPadReturn = TakeKeys();
            Raise(sink => sink.AlphaDone());
        }

        public short LCDTextMessage(int fontPoint, short fontWeight, short fontItalic, short fontUnderline, short fontPitchAndFamily, string fontFaceName, string strMessage, short VerticalLineOffset)
        {
            PersonAtPad.Lcd = strMessage;
            lcdCancelled = false;
            Raise(sink => sink.LCDTextMessageDone());
            return 1;
        }

        /// <summary>
        /// Throws NotImplementedException here, as do GetConnectionInterface,
        /// GetConnectionPointContainer and EnumConnections; in COM these return an enumerator, the
        /// event interface ID or the container.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }

        /// <summary>
        /// An unknown interface ID gives null here with no error, whereas a COM container returns
        /// CONNECT_E_NOCONNECTION.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = riid == typeof(__SigPlusLCD).GUID ? this : null;
        }

        public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }

        /// <summary>
        /// A sink without the event interface fails at the cast with InvalidCastException, after
        /// the cookie counter has already moved on; COM's Advise returns CONNECT_E_CANNOTCONNECT
        /// instead.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (__SigPlusLCD)pUnkSink);
        }

        public void Unadvise(int dwCookie) { sinks.Remove(dwCookie); }

        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }

        [ComImport]
        [Guid("00000001-0000-0000-C000-000000000046")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IClassFactory
        {
            [PreserveSig]
            int CreateInstance([MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, ref Guid riid, out IntPtr ppvObject);

            [PreserveSig]
            int LockServer(bool fLock);
        }

        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.None)]
        public class ClassFactory : IClassFactory
        {
            /// <summary>
            /// pUnkOuter is ignored, so an aggregating caller gets a plain instance, where a COM
            /// class factory without aggregation returns CLASS_E_NOAGGREGATION.
            /// </summary>
            public int CreateInstance(object pUnkOuter, ref Guid riid, out IntPtr ppvObject)
            {
                IntPtr unknown = Marshal.GetIUnknownForObject(new SigPlusLCDStandIn());
                int hr = Marshal.QueryInterface(unknown, ref riid, out ppvObject);
                Marshal.Release(unknown);
                return hr;
            }

            /// <summary>
            /// Returns S_OK without keeping a lock count, unlike COM's LockServer, which keeps the
            /// server loaded while locked.
            /// </summary>
            public int LockServer(bool fLock) { return 0; }
        }
    }
}
