/*
 * Paints a radio button by hand: an outlined circle sized from the text height, a smaller filled
 * circle when Checked, and the text to its right. The circles use OuterColor and InnerColor. The
 * text uses ForeColor, or UnabledTextColor while the control is disabled.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BelteTia.UserControls
{
    public class NewRadioButton : RadioButton
    {
        private Color innerColor = Color.FromArgb(0xff, 0x00, 0x00, 0x00); //内部颜色
        private Color outerColor = Color.FromArgb(0xff, 0x00, 0x00, 0x00); //外框颜色
        private Color unabledTextColor = Color.FromArgb(0xff, 0x9b, 0x9b, 0x9b); //禁止文字颜色
        public NewRadioButton()
        {
            SetStyle(ControlStyles.UserPaint |
                        ControlStyles.ResizeRedraw |
                        ControlStyles.SupportsTransparentBackColor |
                        ControlStyles.AllPaintingInWmPaint |
                        ControlStyles.OptimizedDoubleBuffer, true);

        }

        public Color InnerColor
        {
            get { return innerColor; }
            set
            {
                innerColor = value;
                this.Invalidate();

            }
        }
        public Color OuterColor
        {
            get { return outerColor; }
            set { outerColor = value; this.Invalidate(); }
        }
        public Color UnabledTextColor
        {
            get { return unabledTextColor; }
            set { unabledTextColor = value; this.Refresh(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Only the text color reacts to Enabled; the circles keep their colors.
            Color tempTextColor = this.Enabled ? this.ForeColor : unabledTextColor;
            Graphics g = e.Graphics;
            Size size = TextRenderer.MeasureText(this.Text, this.Font);
            // Everything scales with the measured text height h. The outline box is 0.6h square at
            // offset 0.1h, and the checked dot is 0.3h square at offset 0.25h, so both are
            // centered on 0.4h. Example: h = 20 gives an outline at 2,2 of size 12 and a dot at
            // 5,5 of size 6.
            float raidus = 0.6f * size.Height;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;//圆滑效果
            using (Pen pen = new Pen(outerColor, 1F))
                g.DrawEllipse(pen, 0.1f * size.Height, 0.1f * size.Height, raidus, raidus);       //绘制外边框，三个参数：画笔，起始位置x,y坐标，外边框半径
            if (Checked)     //如果选中RadioButton
            {
                using (SolidBrush brush = new SolidBrush(innerColor))
                    g.FillEllipse(brush, 0.25f * size.Height, 0.25f * size.Height, raidus * 0.5f, raidus * 0.5f);
            }

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;//圆滑效果

            // The text starts at h/2 + 7, which is 17 for h = 20, just past the outline's right
            // edge at 14. The text box spans only the measured size from y 0, so it is not
            // centered within the control's height.
            Rectangle rectText = new Rectangle((size.Height / 2) + 7, 0, size.Width, size.Height);
            TextRenderer.DrawText(g, this.Text, this.Font, rectText, tempTextColor, ControlHelper.GetTextFormatFlags(this.TextAlign));

        }

    }
}
