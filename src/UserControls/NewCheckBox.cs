/*
 * A CheckBox drawn as a round button: an outlined circle, a smaller filled circle when checked,
 * and the text to its right. Every size comes from the measured text height, so the glyph scales
 * with Font. Changing either colour property repaints the control.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BelteTia.UserControls
{
    public class NewCheckBox : CheckBox
    {
        #region 字段
        private Color innerColor = Color.FromArgb(255, 0, 0, 0);  // 内部颜色
        private Color outerColor = Color.FromArgb(255, 0, 0, 0);  // 外部颜色
        #endregion

        #region 构造函数
        public NewCheckBox()
        {
            // UserPaint hands all drawing to OnPaint, and the double-buffering styles keep
            // repaints from flickering.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取或设置内部颜色
        /// </summary>
        public Color InnerColor
        {
            get { return innerColor; }
            set
            {
                // Invalidate makes the new colour appear on the next paint without waiting for
                // another change.
                innerColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置外部颜色
        /// </summary>
        public Color OuterColor
        {
            get { return outerColor; }
            set
            {
                outerColor = value;
                Invalidate();
            }
        }
        #endregion

        #region 覆盖基类方法

        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the background is painted before the custom drawing; base.OnPaint is not
            // called, so the standard square glyph never appears.
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;

            //计算文本的长和宽
            System.Drawing.Size size = TextRenderer.MeasureText(Text, Font);

            //计算所画小椭圆的直径
            float btnLength = 0.6f * size.Height;

            // For a text height of 20 the outer circle has diameter 12 at (2,2) and the inner
            // circle diameter 6 at (5,5); both centre on 8, since 0.1h+0.3h equals 0.25h+0.15h.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(outerColor, 1))
                g.DrawEllipse(pen, 0.1f * size.Height, 0.1f * size.Height, btnLength, btnLength);
            if (Checked)
            {
                using (SolidBrush brush = new SolidBrush(innerColor))
                    g.FillEllipse(brush, 0.25f * size.Height, 0.25f * size.Height, btnLength * 0.5f, btnLength * 0.5f);
            }

            // Antialiasing is switched off again before the text is drawn.
            g.SmoothingMode = SmoothingMode.None;
            //画出文本
            Rectangle recText = new Rectangle(size.Height / 2 + 7, 0, size.Width, size.Height);
            // The text box starts at half the height plus 7 by integer division, e.g. 17 for
            // height 20, just past the circle's right edge at 14.
            TextRenderer.DrawText(g, Text, Font, recText, ForeColor, ControlHelper.GetTextFormatFlags(TextAlign));
        }

        #endregion
    }
}
