/*
 * Stores a color as separate red, green and blue bytes plus an option byte. It converts to and
 * from System.Drawing.Color and to and from a packed int whose low byte is red, followed by green
 * and then blue, with the option in the top byte.
 */
namespace IGSSdefines
{
    public struct IgssColorRef
    {
        public struct IGSSCOLORREFStruct
        {
            public byte Red;
            public byte Green;
            public byte Blue;
            public IgssColorOption icOption;
        }
        
        /// <summary>
        /// Black with the standard option.
        /// </summary>
        public static IgssColorRef COLORWINDOWTEXT = IgssColorRef.FromColor(System.Drawing.Color.Black);

        private IGSSCOLORREFStruct ColorStruct;
        public uint iRGB;
        public uint iRGBO;

        public static IgssColorRef FromColor(System.Drawing.Color color)
        {
            IgssColorRef cr = new IgssColorRef();
            // The incoming Color's alpha is discarded, and the option is reset to ICO_STANDARD.
            cr.Blue = color.B;
            cr.Green = color.G;
            cr.Red = color.R;
            cr.icOption = IgssColorOption.ICO_STANDARD;
            return cr;
        }

        /// <summary>
        /// Example: 0x01336699 gives Red 0x99, Green 0x66, Blue 0x33 and option 1. The mask with
        /// 0xFF000000 is done in long arithmetic, so a negative int still yields an option from 0
        /// to 255.
        /// </summary>
        public static implicit operator IgssColorRef(int i)
        {
            IgssColorRef cr = new IgssColorRef();
            cr.Red    = (byte)( i & 0x000000FF);
            cr.Green  = (byte)((i & 0x0000FF00) >> 8);
            cr.Blue   = (byte)((i & 0x00FF0000) >> 16);
            cr.icOption = (IgssColorOption)((i & 0xFF000000) >> 24);
            return cr;
        }

        public static implicit operator int(IgssColorRef i)
        {
            // Packs through GetColor, so the option is the only byte not taken from the Color. An
            // option of 0x80 or more makes the result negative.
            System.Drawing.Color c = i.GetColor();

            int iret;
            iret  =           c.R ;
            iret |= (c.G) <<  8   ;
            iret |= (c.B) << 16   ;
            iret |= (byte)(i.icOption) << 24;
            return iret;
        }

        public byte Red
        {
            get { return ColorStruct.Red; }
            set { ColorStruct.Red = value; }
        }

        public byte Green
        {
            get { return ColorStruct.Green; }
            set { ColorStruct.Green = value; }

        }

        public byte Blue
        {
            get { return ColorStruct.Blue; }   
            set { ColorStruct.Blue = value; }
        }

        public IgssColorOption icOption
        {
            get { return ColorStruct.icOption; }
            set { ColorStruct.icOption = value; }
        }

        public static implicit operator System.Drawing.Color(IgssColorRef cr)
        {
            // Alpha is always 255, and the option is dropped.
            return System.Drawing.Color.FromArgb(255, cr.Red, cr.Green, cr.Blue);
        }

        public System.Drawing.Color GetColor()
        {
            return System.Drawing.Color.FromArgb((int)Red, (int)Green, (int)Blue);
        }

    }
}
