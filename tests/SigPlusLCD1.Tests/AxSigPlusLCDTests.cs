/*
 * Checks that each of three calls on a newly created AxSigPlusLCD throws
 * AxHost.InvalidActiveXStateException, and that the exception's text names the method called.
 */
using System;
using System.Windows.Forms;
using AxSigPlusLCD1;
using Xunit;

namespace SigPlusLCD1.Tests
{
    public class AxSigPlusLCDTests
    {
        [Fact]
        public void MethodsOfAnUnattachedControlThrowNamingTheMethod()
        {
            AxSigPlusLCD pad = new AxSigPlusLCD();
            Action[] calls =
            {
                () => pad.GetSigString(),
                () => pad.ClearSig(),
                () => pad.LCDTextMessage(12, 400, 0, 0, 0, "Arial", "Sign here", 0),
            };
            // names[i] must stay in step with calls[i], because the exception text is searched for
            // it.
            string[] names = { "GetSigString", "ClearSig", "LCDTextMessage" };
            for (int i = 0; i < calls.Length; i++)
            {
                var e = Assert.Throws<AxHost.InvalidActiveXStateException>(calls[i]);
                Assert.Contains(names[i], e.ToString());
            }
        }
    }
}
