/*
 * Draws the panel as a filled rounded shape. Changing Back, UnabledColor, MatrixRound, IsOnlyTop
 * or Enabled invalidates the control, and OnPaint then fills the rounded path of the client
 * rectangle with the colour for the current state.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BelteTia.UserControls
{
    /// <summary>
    /// Panel whose body is a rounded shape filled with Back (UnabledColor while disabled);
    /// BackColor shows outside the corners. IsOnlyTop rounds only the top corners.
    /// </summary>
    public class RoundPanel : Panel
    {
        private Color back = Color.White;
        private Color unabledColor = SystemColors.ControlDark;
        private int matrixRound = 8;
        private bool isOnlyTop;

        public RoundPanel()
        {
            // Together these make OnPaint do all the drawing, double-buffered against flicker;
            // ResizeRedraw repaints the whole shape on a resize so the corners follow the new
            // size, and BackColor may be transparent.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>圆角内的底色</summary>
        public Color Back
        {
            get { return back; }
            set { back = value; Invalidate(); }
        }

        /// <summary>禁用时的底色</summary>
        public Color UnabledColor
        {
            get { return unabledColor; }
            set { unabledColor = value; Invalidate(); }
        }

        /// <summary>圆角弧大小</summary>
        public int MatrixRound
        {
            get { return matrixRound; }
            set { matrixRound = value; Invalidate(); }
        }

        public bool IsOnlyTop
        {
            get { return isOnlyTop; }
            set { isOnlyTop = value; Invalidate(); }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // OnPaint picks the fill colour from Enabled, so a change of Enabled must repaint.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The base call paints BackColor first, which stays visible only outside the path; the
            // path and the brush are made anew for each paint and disposed afterwards.
            using (GraphicsPath path = isOnlyTop ? GraphicsPathHelper.CreatePathTop(ClientRectangle, matrixRound)
                : GraphicsPathHelper.CreatePath(ClientRectangle, matrixRound))
            using (var brush = new SolidBrush(Enabled ? back : unabledColor))
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.FillPath(brush, path);
            }
        }
    }
}
