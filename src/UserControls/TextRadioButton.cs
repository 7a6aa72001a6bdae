/*
 * Paints a radio button as a tab. When Checked, a shape with rounded top corners is filled with
 * ForeColor and the text is drawn over it in Back; when unchecked, only the text is drawn, in
 * ForeColor. The shape is inset by the control's Margin and built by
 * GraphicsPathHelper.CreatePathTop. MatrixRound sets the corner size, and half of it becomes the
 * text's horizontal inset. Setting Back or MatrixRound repaints immediately.
 */
using BelteTia.UserControls;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BelteTia.UserControls
{
    public class TextRadioButton : RadioButton
    {
        public TextRadioButton()
        {
            SetStyle(ControlStyles.UserPaint |
                        ControlStyles.ResizeRedraw |
                        ControlStyles.SupportsTransparentBackColor |
                        ControlStyles.AllPaintingInWmPaint |
                        ControlStyles.OptimizedDoubleBuffer, true);

        }

        Color back = Color.FromArgb(0xff, 0x00, 0xA7, 0xEB);//默认背景色: #00A7EB

        public Color Back
        {
            get { return back; }
            set { back = value; this.Refresh(); }
        }

        int matrixRound = 15;
        public int MatrixRound
        {
            get { return matrixRound; }
            set { matrixRound = value; this.Refresh(); }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            base.OnPaintBackground(e);
            Graphics g = e.Graphics;
            Size size = TextRenderer.MeasureText(this.Text, this.Font);
            Rectangle rectText;
            // The text is placed against the whole control size, not the margin-inset shape. With
            // the default MatrixRound of 15, the inset is 7 after integer division.
            ControlHelper.GetTextRectangle(
                this.TextAlign, size, this.Width, this.Height, matrixRound / 2, out rectText);
            //矩形宽度
            int width = this.Width - this.Margin.Left - this.Margin.Right;
            int height = this.Height - this.Margin.Top - this.Margin.Bottom;
            Rectangle rect = new Rectangle(this.Margin.Left, this.Margin.Top, width, height);
            GraphicsPath path = GraphicsPathHelper.CreatePathTop(rect, matrixRound, RoundStyle.All, true);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // Checked swaps the roles of the two colors: ForeColor becomes the fill and Back
            // becomes the text color.
            if (Checked)
            {
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                    e.Graphics.FillPath(brush, path);
                TextRenderer.DrawText(g, this.Text, this.Font, rectText, Back, ControlHelper.GetTextFormatFlags(this.TextAlign));
            }
            else
            {
                TextRenderer.DrawText(g, this.Text, this.Font, rectText, this.ForeColor,
                         ControlHelper.GetTextFormatFlags(this.TextAlign));
            }
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            path.Dispose();
        }
    }
}
