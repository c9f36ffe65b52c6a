/*
 * Static helpers that make random Unity colors and pack colors to and from 32-bit integers in
 * three layouts: 0xAARRGGBB (ARGB), 0xRRGGBBAA (RGBA) and 0xFFRRGGBB (RGB, alpha forced to 255).
 * Every Color overload converts to Color32 first, so float channels are quantized to bytes, and
 * every unpacking overload decodes the same byte positions its packer writes.
 */
using UnityEngine;

namespace Sylania
{
    public static class ColorUtils
    {

        /// <summary>
        /// A new random color on each read; the three-argument Color constructor leaves alpha at 1.
        /// </summary>
        public static Color value
        {
            get
            {
                return new Color(Random.value, Random.value, Random.value);
            }
        }

        /// <summary>
        /// Picks each channel, alpha included, at random between the two colors' values, so two
        /// calls with the same inputs usually differ.
        /// </summary>
        public static Color Lerp(Color c1, Color c2)
        {
            return new Color(Random.Range(c1.r, c2.r), Random.Range(c1.g, c2.g), Random.Range(c1.b, c2.b), Random.Range(c1.a, c2.a));
        }

        public static uint ARGB(Color c)
        {
            return ARGB((Color32)c);
        }

        /// <summary>
        /// Shift binds tighter than &amp; and | here, so each channel is masked before the OR; for
        /// example a=0x80, r=0x12, g=0x34, b=0x56 gives 0x80123456.
        /// </summary>
        public static uint ARGB(Color32 c)
        {
            return (uint)(c.a << 24 & 0xFF000000) | (uint)c.r << 16 & 0x00FF0000 | (uint)c.g << 8 & 0x0000FF00 | (uint)c.b & 0x000000FF;
        }
        public static uint ARGB(byte a, byte r, byte g, byte b)
        {
            return (uint)(a << 24 & 0xFF000000) | (uint)r << 16 & 0x00FF0000 | (uint)g << 8 & 0x0000FF00 | (uint)b & 0x000000FF;
        }
        /// <summary>
        /// Each component is masked to its low byte after shifting, so out-of-range values wrap;
        /// for example r=0x1FF contributes 0xFF0000 and b=-1 contributes 0xFF.
        /// </summary>
        public static uint ARGB(int a, int r, int g, int b)
        {
            return (uint)((a << 24) & 0xFF000000) | (uint)((r << 16) & 0x00FF0000) | (uint)((g << 8) & 0x0000FF00) | (uint)(b & 0x000000FF);
        }

        /// <summary>
        /// Reads the 0xAARRGGBB layout back; Color32 takes its channels in r, g, b, a order, so
        /// alpha is passed last.
        /// </summary>
        public static Color32 ARGB(uint argb)
        {
            byte A = (byte)((argb >> 24) & 0xFF);
            byte R = (byte)((argb >> 16) & 0xFF);
            byte G = (byte)((argb >> 8) & 0xFF);
            byte B = (byte)((argb) & 0xFF);
            return new Color32(R, G, B, A);
        }

        public static uint RGBA(Color c, byte a)
        {
            return RGBA((Color32)c, a);
        }

        public static uint RGBA(Color32 c, byte a)
        {
            // Packs as 0xRRGGBBAA with a in the lowest byte, the layout RGBA(uint) reads.
            return (uint)c.r << 24 & 0xFF000000 | (uint)c.g << 16 & 0x00FF0000 | (uint)c.b << 8 & 0x0000FF00 | (uint)a & 0x000000FF;
        }

        /// <summary>
        /// For example 0x11223344 gives r=0x11, g=0x22, b=0x33, a=0x44.
        /// </summary>
        public static Color32 RGBA(uint rgba)
        {
            byte R = (byte)((rgba >> 24) & 0xFF);
            byte G = (byte)((rgba >> 16) & 0xFF);
            byte B = (byte)((rgba >> 8)  & 0xFF);
            byte A = (byte)((rgba) & 0xFF);
            return new Color32(R, G, B, A);
        }

        public static uint RGB(Color c)
        {
            return RGB((Color32)c);
        }

        /// <summary>
        /// The color's own alpha is ignored and the top byte is always 0xFF.
        /// </summary>
        public static uint RGB(Color32 c)
        {
            return 0xFF000000 | (uint)c.r << 16 & 0x00FF0000 | (uint)c.g << 8 & 0x0000FF00 | (uint)c.b & 0x000000FF;
        }

        /// <summary>
        /// The unchecked cast is needed because 0xFF000000 exceeds int.MaxValue; any top byte in
        /// rgb is overwritten, so 0x7F123456 and 0x123456 both give an opaque 0x12, 0x34, 0x56.
        /// </summary>
        public static Color32 RGB(int rgb)
        {
            return ARGB((uint)(rgb | unchecked((int)0xFF000000)));
        }
        public static Color32 RGB(uint rgb)
        {
            return ARGB(rgb | 0xFF000000);
        }

        /// <summary>
        /// Builds an opaque color from three bytes through the same 0xAARRGGBB decoding as
        /// ARGB(uint).
        /// </summary>
        public static Color32 RGB(byte r, byte g, byte b)
        {
            return ARGB(0xFF000000 | (uint)r << 16 & 0x00FF0000 | (uint)g << 8 & 0x0000FF00 | (uint)b & 0x000000FF);
        }
    }
}
