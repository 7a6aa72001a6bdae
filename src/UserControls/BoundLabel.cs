/*
 * Draws a label as a rounded rectangle filled with BackgroundColor, with the text placed by
 * ControlHelper's alignment helpers. Both colors are greyed while the control is disabled. The
 * shape comes from GraphicsPathHelper.CreatePath using Radius, and half of Radius becomes the
 * text's horizontal inset. Changing Radius or BackgroundColor repaints at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BelteTia.UserControls
{
    public class BoundLabel : Label
    {

        public BoundLabel()
        {
            this.SetStyle(ControlStyles.UserPaint |
                        ControlStyles.ResizeRedraw |
                        ControlStyles.SupportsTransparentBackColor |
                        ControlStyles.AllPaintingInWmPaint |
                        ControlStyles.OptimizedDoubleBuffer, true);
            this.ForeColor = Color.WhiteSmoke;
            this.BorderStyle = BorderStyle.None;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base label painting and the background paint run first; the rounded fill and the
            // text are then drawn over them.
            base.OnPaint(e);
            base.OnPaintBackground(e);

            Color bkColor = this.backgroundColor;
            Color textColor = this.ForeColor;
            // ColorToGray drops alpha, so a partly transparent background becomes opaque grey
            // while disabled.
            if (!this.Enabled)
            {
                bkColor = ControlHelper.ColorToGray(this.BackgroundColor);
                textColor = ControlHelper.ColorToGray(this.ForeColor);
            }

            using (System.Drawing.Drawing2D.GraphicsPath path = GraphicsPathHelper.CreatePath(this.ClientRectangle, radius, RoundStyle.All, true))
            using (SolidBrush brush = new SolidBrush(bkColor))
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                e.Graphics.FillPath(brush, path);
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            }

            // The text is measured with the same font that draws it, so the rectangle from
            // GetTextRectangle matches the drawn text.
            Size size = TextRenderer.MeasureText(this.Text, this.Font);
            //文字位置rect
            Rectangle textBounds = new Rectangle();
            ControlHelper.GetTextRectangle(
                this.TextAlign, size, this.Width, this.Height, radius / 2, out textBounds);

            TextRenderer.DrawText(e.Graphics, this.Text, this.Font,
                      textBounds, textColor, ControlHelper.GetTextFormatFlags(this.TextAlign));
        }

        private int radius = 0;
        public int Radius
        {
            get { return radius; }
            set { radius = value; this.Refresh(); }
        }

        /// <summary>
        /// Keeps the default Color value until it is set.
        /// </summary>
        private Color backgroundColor;
        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; this.Refresh(); }
        }
    }
}
