/*
 * Provides static drawing helpers for the custom controls. It picks how to open a file with its
 * associated program, turns a ContentAlignment into TextRenderer format flags and into a text
 * rectangle, greys a color, and packs or unpacks a color as an integer with red in the low byte.
 * The two alignment methods work as a pair: callers measure the text, place it with
 * GetTextRectangle and draw it with the flags from GetTextFormatFlags. The class has no fields, so
 * its methods share no state and can be called in any order.
 */
using System.Drawing;
using System.Windows.Forms;

public static class ControlHelper
{
    /// <summary>
    /// Opens file with the program the system ties to its extension. Mono's shell start runs only
    /// executables, so on Linux the file is handed to xdg-open.
    /// </summary>
    public static System.Diagnostics.ProcessStartInfo ViewerStartInfo(string file)
    {
        // On Unix the path is wrapped in double quotes, so a path with spaces reaches xdg-open as
        // one argument. On any other platform value the path itself becomes the program to start.
        return System.Environment.OSVersion.Platform == System.PlatformID.Unix
            ? new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + file + "\"")
            : new System.Diagnostics.ProcessStartInfo(file);
    }

    /// <summary>
    /// CheckBox、RoundButton文字显示格式
    /// </summary>
    /// <param name="TextAlign"></param>
    /// <returns></returns>
    public static TextFormatFlags GetTextFormatFlags(ContentAlignment TextAlign)
    {
        // TextFormatFlags.Default means top and left, so left alignment needs no flag of its own:
        // BottomLeft is just Bottom and MiddleLeft is just VerticalCenter.
        TextFormatFlags flags = TextFormatFlags.Default;
        switch (TextAlign)
        {
            case ContentAlignment.BottomCenter:
                flags = TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                break;

            case ContentAlignment.BottomLeft:
                flags = TextFormatFlags.Bottom;
                break;

            case ContentAlignment.BottomRight:
                flags = TextFormatFlags.Bottom | TextFormatFlags.Right;
                break;

            case ContentAlignment.MiddleCenter:
                flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                break;

            case ContentAlignment.MiddleLeft:
                flags = TextFormatFlags.VerticalCenter;
                break;

            case ContentAlignment.MiddleRight:
                flags = TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                break;

            case ContentAlignment.TopCenter:
                flags = TextFormatFlags.HorizontalCenter;
                break;

            case ContentAlignment.TopLeft:
            // Values outside the nine alignments also land here and draw at top-left.
            default:
                flags = TextFormatFlags.Default;
                break;

            case ContentAlignment.TopRight:
                flags = TextFormatFlags.Right;
                break;
        }
        return flags;
    }

    /// <summary>
    /// Places a text box of the measured size inside a width-by-height area. r is a horizontal
    /// inset from the left or right edge only; top and bottom rows sit flush against the edges, and
    /// center cases use integer halves. Example: width 100, height 30, size 40x14, r 4 with
    /// MiddleRight gives x = 100-40-4 = 56 and y = 15-7 = 8. Text wider than the area gives a
    /// negative x in the center and right cases. Any value outside the nine alignments returns the
    /// whole area.
    /// </summary>
    public static void GetTextRectangle(ContentAlignment textAlign, Size size, int width, int height, int r, out Rectangle textRect)
    {
        switch (textAlign)
        {
            case ContentAlignment.BottomCenter:
                textRect = new Rectangle(width / 2 - size.Width / 2, height - size.Height, size.Width, size.Height);
                break;
            case ContentAlignment.BottomLeft:
                textRect = new Rectangle(r, height - size.Height, size.Width, size.Height);
                break;
            case ContentAlignment.BottomRight:
                textRect = new Rectangle(width - size.Width - r, height - size.Height, size.Width, size.Height);
                break;
            case ContentAlignment.MiddleCenter:
                textRect = new Rectangle(width / 2 - size.Width / 2, height / 2 - size.Height / 2, size.Width, size.Height);
                break;
            case ContentAlignment.MiddleLeft:
                textRect = new Rectangle(r, height / 2 - size.Height / 2, size.Width, size.Height);
                break;
            case ContentAlignment.MiddleRight:
                textRect = new Rectangle(width - size.Width - r, height / 2 - size.Height / 2, size.Width, size.Height);
                break;
            case ContentAlignment.TopCenter:
                textRect = new Rectangle(width / 2 - size.Width / 2, 0, size.Width, size.Height);
                break;
            case ContentAlignment.TopLeft:
                textRect = new Rectangle(r, 0, size.Width, size.Height);
                break;
            case ContentAlignment.TopRight:
                textRect = new Rectangle(width - size.Width - r, 0, size.Width, size.Height);
                break;
            default:
                textRect = new Rectangle(0, 0, width, height);
                break;
        }
    }

    /// <summary>
    /// 图像灰度化方法
    /// </summary>
    /// <param name="color">被灰度的颜色</param>
    /// <returns>灰度后的颜色</returns>
    public static Color ColorToGray(Color color)
    {
        // The weights are fixed-point fractions of 65536 (19595+38469+7472 = 65536), close to the
        // usual 0.299/0.587/0.114 luma mix, and the shift divides by 65536. Example: white
        // (255,255,255) stays 255, and the sum always fits in an int. The input alpha is dropped,
        // so the result is opaque.
        int avg = (color.R * 19595 + color.G * 38469 + color.B * 7472) >> 16;
        return Color.FromArgb(avg, avg, avg);
    }

    /// <summary>
    /// 获取Color的颜色的色素，用于文字颜色变化
    /// </summary>
    /// <param name="color"></param>
    /// <returns></returns>
    public static uint ParseRGB(Color color)
    {
        //color节点返回的颜色值是BGR，不是RGB。。。
        return (((uint)(color.B)) << 16) | ((ushort)((color.G) << 8 | color.R));

    }

    /// <summary>
    /// Reverses ParseRGB's packing: red is the low byte, green the next byte and blue the third,
    /// and higher bits are ignored. Example: 0x563412 gives red 0x12, green 0x34 and blue 0x56, and
    /// ParseRGB packs that color back to 0x563412. The result is opaque.
    /// </summary>
    public static Color RGB(int color)
    {
        int red = 255 & color;
        // 65280 is 0xFF00 and 16711680 is 0xFF0000; they mask the second and third bytes before
        // the shifts move them down.
        int green = 65280 & color;
        green >>= 8;
        int blue = 16711680 & color;
        blue >>= 16;
        return Color.FromArgb(red, green, blue);
    }
}
