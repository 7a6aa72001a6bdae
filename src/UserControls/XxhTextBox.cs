using System.Drawing;
using System.Windows.Forms;

namespace BelteTia.UserControls
{
    /// <summary>
    /// Text box with a rounded border in BorderColor and a grey tip (EmptyTextTip) drawn while it
    /// is empty and has no focus. CustomAutoSize is the box's AutoSize (height from the font).
    /// </summary>
    public class XxhTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;

        private Color borderColor = Color.Gray;
        private string emptyTextTip;
        private Color emptyTextTipColor = Color.DarkGray;
        private int radius = 2;

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public string EmptyTextTip
        {
            get { return emptyTextTip; }
            set { emptyTextTip = value; Invalidate(); }
        }

        public Color EmptyTextTipColor
        {
            get { return emptyTextTipColor; }
            set { emptyTextTipColor = value; Invalidate(); }
        }

        /// <summary>圆角弧大小</summary>
        public int Radius
        {
            get { return radius; }
            set { radius = value; Invalidate(); }
        }

        public bool CustomAutoSize
        {
            get { return AutoSize; }
            set { AutoSize = value; }
        }

        /// <summary>
        /// The border and the tip are drawn over the box after its own painting.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg != WM_PAINT)
                return;
            using (Graphics g = Graphics.FromHwnd(Handle))
            {
                if (Text.Length == 0 && !string.IsNullOrEmpty(emptyTextTip) && !Focused)
                    TextRenderer.DrawText(g, emptyTextTip, Font, ClientRectangle, emptyTextTipColor, TextFormatFlags.VerticalCenter);
                using (var path = GraphicsPathHelper.CreatePath(ClientRectangle, radius < 1 ? 1 : radius))
                using (var pen = new Pen(borderColor))
                    g.DrawPath(pen, path);
            }
        }
    }
}
