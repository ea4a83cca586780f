/*
 * Runs the signature pad from the command line: it signs the stroke given as the second argument,
 * saves it as an image at the first path, then reads back the PIN typed from the third.
 */
using System;
using SigPadStandIn;
using SigPlusLCD1;

namespace SignHere
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: SignHere.exe IMAGE-PATH \"x,y x,y ...\" PIN");
                return 2;
            }
            // What installing the control does on Windows.
            SigPlusLCDStandIn.Register();

            SigPlusLCD pad = new SigPlusLCD();
            pad.SetImageXSize(300);
            pad.SetImageYSize(100);
            pad.SetImagePenWidth(3);
            PersonAtPad.Sign(args[1]);
            string sig = pad.GetSigString();
            Console.WriteLine("signature: " + sig);
            Console.WriteLine("image written: " + pad.WriteImageFile(args[0], sig));

            // Keys must be typed before NumericPinPad, which takes them at once.
            PersonAtPad.Type(args[2]);
            pad.NumericPinPad();
            Console.WriteLine("PIN: " + pad.GetPinPadReturn());
            return 0;
        }
    }
}
