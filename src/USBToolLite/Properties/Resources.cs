using System.Drawing;

namespace USBToolLite.Properties
{
    /// <summary>
    /// The bitmaps embedded from this folder. The art is missing: each is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap buttonSmall_1
        {
            get { return new Bitmap(typeof(Resources), "buttonSmall_1.png"); }
        }

        internal static Bitmap buttonSmall_2
        {
            get { return new Bitmap(typeof(Resources), "buttonSmall_2.png"); }
        }

        internal static Bitmap Message
        {
            get { return new Bitmap(typeof(Resources), "Message.png"); }
        }
    }
}
