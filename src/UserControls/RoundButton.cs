/*
 * Paints a button as a rounded rectangle whose fill follows a three-state mouse model kept in
 * controlState. The mouse enter, leave, down and up handlers move the state between Normal, Hover
 * and Pressed, and each change invalidates the control. OnPaint then chooses between BaseColor and
 * HoverColor, shrinks the shape and font while pressed, and uses a fixed system color while
 * disabled. The outline comes from GraphicsPathHelper.CreatePath, and the text is placed with
 * ControlHelper's alignment helpers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelteTia.UserControls
{
    [ToolboxItem(true), DesignTimeVisible(true)]
    public class RoundButton : Button
    {
        /// <summary>
        /// The handlers change this only through the ControlState property, whose setter skips the
        /// repaint when the value is unchanged.
        /// </summary>
        private ControlState controlState;

       
        //圆角弧大小
        private int radius = 8;

        //底色
        private Color baseColor = Color.FromArgb(0xff, 0x33, 0xA1, 0xE0);

        //停留背景色
        private Color hoverColor = Color.FromArgb(0xff, 0x33, 0xA1, 0xE0);

        /// <summary>
        /// 初始化新的RoundButton的实例 Creates a new RoundButton instance
        /// </summary>
        public RoundButton()
        {
            SetStyle(ControlStyles.UserPaint |
                        ControlStyles.ResizeRedraw |
                        ControlStyles.SupportsTransparentBackColor |
                        ControlStyles.AllPaintingInWmPaint |
                        ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// 获取或设置按钮未被选择时的背景颜色。
        /// Gets or sets the button base color.
        /// </summary>
        [DefaultValue(typeof(Color), "51, 161, 224")]
        public Color BaseColor
        {
            get
            {
                return this.baseColor;
            }

            set
            {
                this.baseColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置按钮获得焦点时候背景色。
        /// Gets or sets the button hover color.
        /// </summary>
        [DefaultValue(typeof(Color), "51, 161, 224")]
        public Color HoverColor
        {
            get
            {
                return this.hoverColor;
            }

            set
            {
                this.hoverColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置按钮弧度大小。
        /// Gets or sets the button radius.
        /// </summary>
        [DefaultValue(8)]
        public int Radius
        {
            get
            {
                return this.radius;
            }

            set
            {
                if (this.radius != value)
                {
                    // Values below 4 are stored as 4. The inequality is checked against the
                    // requested value, so setting 2 while 4 is stored still invalidates.
                    this.radius = value < 4 ? 4 : value;
                    this.Invalidate();
                }
            }
        }

        internal ControlState ControlState
        {
            get
            {
                return this.controlState;
            }

            set
            {
                if (this.controlState != value)
                {
                    this.controlState = value;
                    this.Invalidate();
                }
            }
        }

        #region event handler


        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.ControlState = ControlState.Hover;

        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.ControlState = ControlState.Normal;

        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a single left click presses the button; the second press of a double click
            // (Clicks 2) leaves the state unchanged.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                this.ControlState = ControlState.Pressed;

            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // Releasing inside the button returns to Hover, because the pointer is still over
                // it. Releasing outside returns to Normal.
                if (this.ClientRectangle.Contains(e.Location))
                {
                    this.ControlState = ControlState.Hover;

                }
                else
                {
                    this.ControlState = ControlState.Normal;

                }
            }
        }

        protected override bool ShowFocusCues
        {
            get
            {
                // Returning false suppresses the focus rectangle.
                return false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {

                Graphics g = e.Graphics;
                // The whole client area is filled with BackColor first, so the corners outside the
                // rounded path show BackColor.
                using (SolidBrush back = new SolidBrush(this.BackColor))
                    g.FillRectangle(back, this.ClientRectangle);
                //按钮底色、路径Rectangle(Left, Top, Right - 1, Bottom - 1)
                Color brushColor = baseColor;//按钮
                System.Drawing.Drawing2D.GraphicsPath path = GraphicsPathHelper.CreatePath(this.ClientRectangle, Radius, RoundStyle.All, true);
                // While pressed, the rectangle shrinks by deviation on every side and the corner
                // size by twice that. Example: a 100x30 button with Radius 8 becomes rect
                // 2,2,96,26 with radius 4. Because Radius is at least 4, the pressed radius can
                // reach 0.
                int deviation = 2;
                Font textfont = this.Font;
                //按钮颜色
                if (this.Enabled)
                {
                    if (controlState == ControlState.Hover || controlState == ControlState.Pressed)
                    {
                        brushColor = hoverColor;
                    }
                    switch (controlState)
                    {
                        case ControlState.Normal:
                            break;

                        case ControlState.Hover:
                            brushColor = hoverColor;
                            break;

                        case ControlState.Pressed:
                            brushColor = hoverColor;
                            //路径
                            path.Dispose();
                            path = GraphicsPathHelper.CreatePath(new Rectangle(this.ClientRectangle.X + deviation, this.ClientRectangle.Y + deviation,
                                this.ClientRectangle.Width - 2 * deviation, this.ClientRectangle.Height - 2 * deviation), Radius - 2 * deviation, RoundStyle.All, true);
                            //文字
                            textfont = new System.Drawing.Font(this.Font.FontFamily, this.Font.Size - 1);

                            break;
                    }
                }
                else
                {
                    // While disabled, the mouse state is ignored and the fill is ControlDark; the
                    // text still uses ForeColor.
                    brushColor = SystemColors.ControlDark;
                }

                Size size = TextRenderer.MeasureText(this.Text, textfont);
                //文字位置rect
                Rectangle textBounds = new Rectangle();
                // The text rectangle always uses the full control size and a Radius/2 inset, even
                // when the shape is shrunk, but it is measured with the possibly smaller font.
                ControlHelper.GetTextRectangle(
                    this.TextAlign, size, this.Width, this.Height, Radius / 2, out textBounds);

                SolidBrush brush = new SolidBrush(brushColor);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.FillPath(brush, path);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                TextRenderer.DrawText(g, this.Text, textfont,
                          textBounds, this.ForeColor, ControlHelper.GetTextFormatFlags(this.TextAlign));
                brush.Dispose();
                path.Dispose();
                // Only a font created for the pressed state is disposed; the control's own Font
                // stays alive.
                if (textfont != this.Font)
                    textfont.Dispose();

            }
            catch (Exception ex)
            {
                // Any exception thrown while painting is shown in a message box instead of leaving
                // the paint handler.
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
    }
}
