/*
 * Draws a table-style panel by hand: a 2-pixel outer border, a backgroundColor fill on every
 * second row, a 1-pixel line under each row and one vertical line after the first column. Row
 * heights and column widths come from the TableLayoutPanel's own computed layout, so the drawn
 * grid follows the live cell sizes. Setting either color repaints at once through Refresh.
 */
using System.Drawing;
using System.Windows.Forms;
namespace BelteTia.UserControls
{
    public class BorderTableLayoutPanel : TableLayoutPanel
    {
        public BorderTableLayoutPanel()
        {
            this.SetStyle(ControlStyles.UserPaint |
                        ControlStyles.ResizeRedraw |
                        ControlStyles.SupportsTransparentBackColor |
                        ControlStyles.AllPaintingInWmPaint |
                        ControlStyles.OptimizedDoubleBuffer, true);
        }
        Color lineColor = Color.Black;
        protected override void WndProc(ref Message m)
        {
            // Dropping this message leaves all drawing to OnPaint, which paints into the double
            // buffer set up in the constructor.
            if (m.Msg == 0x0014) // WM_ERASEBKGND 
                return;
            base.WndProc(ref m);
        }


        /// <summary>
        /// Defaults to the same black as lineColor until it is set.
        /// </summary>
        Color backgroundColor = Color.Black;

        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; this.Refresh(); }
        }
        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; this.Refresh(); }
        }
        protected override void OnPaint(PaintEventArgs e)
        {

            Pen pen = new Pen(lineColor, 2);
            Pen narrowPen = new Pen(lineColor, 1);

            Graphics graphics = e.Graphics;

            //绘制外矩形
            graphics.DrawRectangle(pen, this.ClientRectangle);

            int[] colWidths = GetColumnWidths();
            int[] rowHeights = GetRowHeights();

            int top = ClientRectangle.Y;
            int left = ClientRectangle.X;
            int right = ClientRectangle.X + ClientRectangle.Width;
            int bottom = ClientRectangle.Y + ClientRectangle.Height;

            // i % 2 == 1 picks the second, fourth and later rows. Each fill starts one pixel
            // inside the left and top, and is two pixels narrower and one pixel shorter than the
            // row, so it stays off the border and off the line under the row. top advances by each
            // row height, including unfilled rows.
            for (int i = 0; i <= RowCount - 1; i++)
            {
                //填充奇数行
                if (i % 2 == 1)
                    using (SolidBrush brush = new SolidBrush(backgroundColor))
                        graphics.FillRectangle(brush, left + 1, top + 1, ClientRectangle.Width - 2, rowHeights[i] - 1);
                top += rowHeights[i];
            }


            //一个循环绘制横线
            top = ClientRectangle.Y;
            for (int i = 0; i <= RowCount - 1; i++)
            {
                top += rowHeights[i];
                graphics.DrawLine(narrowPen, left, top, right, top);
                // The last row gets a second line one pixel higher, which makes the bottom edge
                // two pixels thick.
                if (i == RowCount - 1)
                {
                    graphics.DrawLine(narrowPen, left, top - 1, right, top - 1);
                }
            }


            //绘制竖线时，起始点应该等于上一次绘制完毕的起始点加上上一个列宽，这样才能保证是连贯的
            top = ClientRectangle.Y;
            // Only the boundary after column 0 is drawn; the other columns get no vertical line.
            left += colWidths[0];
            graphics.DrawLine(narrowPen, left, top, left, bottom);
            pen.Dispose();
            narrowPen.Dispose();


            // Runs after the custom drawing, so Paint event handlers draw on top of the grid.
            base.OnPaint(e);

        }
    }
}
