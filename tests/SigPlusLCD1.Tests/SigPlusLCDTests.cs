using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using AxSigPlusLCD1;
using SigPadStandIn;
using Xunit;

namespace SigPlusLCD1.Tests
{
    public class SigPlusLCDTests
    {
        static SigPlusLCDTests()
        {
            SigPlusLCDStandIn.Register();
        }

        [Fact]
        public void EachSettingComesBackFromItsGet()
        {
            SigPlusLCD pad = new SigPlusLCD();
            pad.SetImageFileFormat(1);
            pad.SetImageXSize(2);
            pad.SetImageYSize(3);
            pad.SetImagePenWidth(4);
            pad.SetJustifyX(5);
            pad.SetJustifyY(6);
            pad.SetJustifyMode(7);
            pad.SetTabletComPort(8);
            pad.SetTabletType(9);
            pad.SetSigCompression(10);
            // SetLCDSize alone returns the value it stored, so that value is checked here and
            // again among the gets.
            Assert.Equal(11, pad.SetLCDSize(11));
            pad.SetAlphaTitle("Name");
            Assert.Equal(new short[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 }, new[]
            {
                pad.GetImageFileFormat(), pad.GetImageXSize(), pad.GetImageYSize(), pad.GetImagePenWidth(),
                pad.GetJustifyX(), pad.GetJustifyY(), pad.GetJustifyMode(), pad.GetTabletComPort(),
                pad.GetTabletType(), pad.GetSigCompression(), pad.GetLCDSize(),
            });
            Assert.Equal("Name", pad.GetAlphaTitle());
        }

        [Fact]
        public void SignatureIsSavedAsStringFileAndImage()
        {
            SigPlusLCD pad = new SigPlusLCD();
            pad.SetImageXSize(120);
            pad.SetImageYSize(60);
            pad.SetImagePenWidth(3);
            // The two strokes join as "10,10 50,40 100,20;20,50 90,50", which WriteImageFile draws
            // as two polylines.
            PersonAtPad.Sign("10,10 50,40 100,20");
            PersonAtPad.Sign("20,50 90,50");
            string sig = pad.GetSigString();
            Assert.NotEmpty(sig);

            string sigFile = Path.GetTempFileName();
            string imageFile = Path.ChangeExtension(sigFile, ".png");
            Assert.True(pad.GetSigFile(sigFile));
            Assert.Equal(sig, File.ReadAllText(sigFile));
            Assert.True(pad.WriteImageFile(imageFile, sig));
            using (Bitmap image = new Bitmap(imageFile))
            {
                Assert.Equal(new Size(120, 60), image.Size);
                // Pixel (55,50) lies on the second stroke, the line from (20,50) to (90,50), so
                // with pen width 3 it is black on the white background.
                Assert.Equal(Color.Black.ToArgb(), image.GetPixel(55, 50).ToArgb());
            }
            File.Delete(sigFile);
            File.Delete(imageFile);

            // ClearSig empties the string, so the next stroke starts a new signature without a
            // leading ';'.
            pad.ClearSig();
            Assert.Equal("", pad.GetSigString());
        }

        [Fact]
        public void PinAndAlphanumericPadsReturnTheTypedEntries()
        {
            SigPlusLCD pad = new SigPlusLCD();
            // Each pad call takes all keys typed so far and empties them, so typing between the
            // calls keeps the PIN and the name apart; typing both first would give "4321JANE DOE"
            // to the PIN pad and "" to the alpha pad.
            PersonAtPad.Type("4321");
            pad.NumericPinPad();
            PersonAtPad.Type("JANE DOE");
            pad.AlphaPinPad();
            Assert.Equal("4321", pad.GetPinPadReturn());
            Assert.Equal("JANE DOE", pad.GetAlphaPadReturn());
        }

        [Fact]
        public void TextMessageReachesTheLcdUntilCancelled()
        {
            SigPlusLCD pad = new SigPlusLCD();
            pad.LCDTextMessage(12, 400, 0, 0, 0, "Arial", "Sign here", 0);
            Assert.Equal("Sign here", PersonAtPad.Lcd);
            Assert.False(pad.GetLCDTextMessageCancelStatus());
            pad.CancelLCD();
            Assert.Equal("", PersonAtPad.Lcd);
            Assert.True(pad.GetLCDTextMessageCancelStatus());
        }

        [Fact]
        public void PadEventsReachTheWindowsFormsWrapper()
        {
            SigPlusLCD pad = new SigPlusLCD();
            AxSigPlusLCD wrapper = new AxSigPlusLCD();
            List<string> raised = new List<string>();
            wrapper.SigDone += (sender, e) => raised.Add("SigDone" + (sender == wrapper));
            wrapper.PinDone += (sender, e) => raised.Add("PinDone" + (sender == wrapper));
            wrapper.AlphaDone += (sender, e) => raised.Add("AlphaDone" + (sender == wrapper));
            wrapper.LCDTextMessageDone += (sender, e) => raised.Add("LCDTextMessageDone" + (sender == wrapper));

            // What AxHost's ConnectionPointCookie does on Windows.
            Guid events = typeof(__SigPlusLCD).GUID;
            // FindConnectionPoint hands back the pad itself for the event interface's GUID, and
            // Advise then stores the multicaster as a sink under cookie 1 of this fresh pad.
            IConnectionPoint point;
            ((IConnectionPointContainer)pad).FindConnectionPoint(ref events, out point);
            int cookie;
            point.Advise(new AxSigPlusLCDEventMulticaster(wrapper), out cookie);

            // Each call raises its event on every sink, and the multicaster forwards it to the
            // wrapper, so every handler sees the wrapper as sender and the list holds the four
            // events in call order.
            PersonAtPad.Sign("1,1 2,2");
            pad.NumericPinPad();
            pad.AlphaPinPad();
            pad.LCDTextMessage(12, 400, 0, 0, 0, "Arial", "Thank you", 0);
            Assert.Equal(new[] { "SigDoneTrue", "PinDoneTrue", "AlphaDoneTrue", "LCDTextMessageDoneTrue" }, raised);
        }
    }
}
