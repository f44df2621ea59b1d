using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace RmsMenu.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("RmsMenu.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, resourceCulture);
        }

        internal static Bitmap bullet
        {
            get { return GetBitmap("bullet"); }
        }

        internal static Bitmap down
        {
            get { return GetBitmap("down"); }
        }

        internal static Bitmap help_icon
        {
            get { return GetBitmap("help_icon"); }
        }

        internal static Bitmap help_icon1
        {
            get { return GetBitmap("help_icon1"); }
        }

        internal static Bitmap help_icon2
        {
            get { return GetBitmap("help_icon2"); }
        }

        internal static Bitmap help_icon3
        {
            get { return GetBitmap("help_icon3"); }
        }

        internal static Bitmap help_icon4
        {
            get { return GetBitmap("help_icon4"); }
        }

        internal static Bitmap help_icon5
        {
            get { return GetBitmap("help_icon5"); }
        }

        internal static Bitmap help_icon6
        {
            get { return GetBitmap("help_icon6"); }
        }

        internal static Bitmap help_icon7
        {
            get { return GetBitmap("help_icon7"); }
        }

        internal static Bitmap help_icon8
        {
            get { return GetBitmap("help_icon8"); }
        }

        internal static Bitmap New
        {
            get { return GetBitmap("New"); }
        }

        internal static Bitmap next
        {
            get { return GetBitmap("next"); }
        }

        internal static Bitmap Open
        {
            get { return GetBitmap("Open"); }
        }

        internal static Bitmap Question1
        {
            get { return GetBitmap("Question1"); }
        }

        internal static Bitmap Run
        {
            get { return GetBitmap("Run"); }
        }

        internal static Bitmap RunNext
        {
            get { return GetBitmap("RunNext"); }
        }

        internal static Bitmap up
        {
            get { return GetBitmap("up"); }
        }

        internal static Bitmap vwicn102
        {
            get { return GetBitmap("vwicn102"); }
        }
    }
}
