// Stand-in for the person at the signature pad, who signs and types on the device and reads its
// LCD. The pad is the stand-in control created last.
namespace SigPadStandIn
{
    public static class PersonAtPad
    {
        internal static SigPlusLCDStandIn Pad;
        internal static string Keys = "";

        /// <summary>
        /// What the pad's LCD shows.
        /// </summary>
        public static string Lcd { get; internal set; } = "";

        /// <summary>
        /// Signs one stroke, its pen points given as "x,y x,y ...".
        /// </summary>
        public static void Sign(string stroke)
        {
            Pad.AddStroke(stroke);
        }

        /// <summary>
        /// Types keys on the pad, for the next PIN or alphanumeric pad to take.
        /// </summary>
        public static void Type(string keys)
        {
            Keys += keys;
        }
    }
}
