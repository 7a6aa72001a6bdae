/*
 * Builds GraphicsPath outlines for the rounded shapes drawn in the controls' OnPaint methods.
 * CreatePath rounds all four corners. CreatePathTop rounds only the top two and leaves the bottom
 * square, giving a tab shape. The controls that call these methods dispose the returned path
 * themselves.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace BelteTia.UserControls
{
    public class GraphicsPathHelper
    {
        /// <summary>
        /// Traces segments 0 to 7 clockwise from the top edge. Consecutive AddLine and AddArc calls
        /// stay in one figure, and GraphicsPath joins them with straight segments. Each arc's
        /// bounding box is radius by radius, so the visible corner curve has a radius of radius/2.
        /// </summary>
        internal static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style = RoundStyle.All, bool p = true)
        {
            // Right and Bottom lie one pixel past the rectangle's last column and row. Pulling the
            // right and bottom edges in by one keeps the outline inside the rectangle. Example:
            // rect 0,0,100,30 puts the right edge at x 99 and the bottom edge at y 29.
            int deviation = 1;//偏移量，控制GraphicsPath问题

            GraphicsPath path = new GraphicsPath();
            #region 0~4
            //0
            path.AddLine(rect.Left + radius, rect.Top, rect.Right - radius - deviation, rect.Top);
            //1
            path.AddArc(rect.Right - radius - deviation, rect.Top, radius, radius, 270, 90);
            //2
            path.AddLine(rect.Right - deviation, rect.Top + radius, rect.Right - deviation, rect.Bottom - radius);
            //3
            path.AddArc(rect.Right - radius - deviation, rect.Bottom - radius - deviation, radius, radius, 0, 90);
            //4
            path.AddLine(rect.Right - radius - deviation, rect.Bottom - deviation, rect.Left + radius, rect.Bottom - deviation);
            //5
            path.AddArc(rect.Left, rect.Bottom - radius - deviation, radius, radius, 90, 90);
            //6
            path.AddLine(rect.Left, rect.Top + radius, rect.Left, rect.Bottom - radius);
            //7
            path.AddArc(rect.Left, rect.Top, radius, radius, 180, 90);
            #endregion
            return path;
        }

        /// <summary>
        /// Uses the same top edge and top arcs as CreatePath, but the sides run straight to the
        /// bottom and the bottom is a plain line, so only the top corners are rounded.
        /// </summary>
        internal static GraphicsPath CreatePathTop(Rectangle rect, int radius, RoundStyle style = RoundStyle.All, bool p = true)
        {
            int deviation = 1;//偏移量，控制GraphicsPath问题

            GraphicsPath path = new GraphicsPath();
            #region 0~4
            //0
            path.AddLine(rect.Left + radius, rect.Top, rect.Right - radius - deviation, rect.Top);
            //1
            path.AddArc(rect.Right - radius - deviation, rect.Top, radius, radius, 270, 90);
            //2
            path.AddLine(rect.Right - deviation, rect.Top + radius, rect.Right - deviation, rect.Bottom);
            //3
            path.AddLine(rect.Right - deviation, rect.Bottom - deviation, rect.Left, rect.Bottom - deviation);
            //6
            path.AddLine(rect.Left, rect.Top + radius, rect.Left, rect.Bottom);
            //7
            path.AddArc(rect.Left, rect.Top, radius, radius, 180, 90);
            #endregion
            return path;
        }
    }
}
