/*
 * A ComboBox that keeps a wheel turn from changing its text. The turn saves the current text, sets
 * a flag and raises newMouseEvent in place of the base wheel handling. The next text change then
 * puts the saved text back.
 */
using System.Windows.Forms;

namespace BelteTia.UserControls
{
    class NewCombobox : ComboBox
    {
        public bool isWheel = false;//是否发生轮滚
        public string strComB = null;//备份原始值

        #region newMouseEvent
        private MouseEventHandler mouseWheelHandler;
        public event MouseEventHandler newMouseEvent
        {
            add { mouseWheelHandler += value; }
            remove { mouseWheelHandler -= value; }
        }
        #endregion

        //滚轮（上滚下滚都会有）
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // The text is saved before the flag is set, so it holds the value from before the
            // scroll.
            strComB = this.Text;//保存当前值

            isWheel = true;
            if (this.mouseWheelHandler != null)
            {
                mouseWheelHandler(this, e);
            }
        }

        //改变鼠标点击事件
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A click clears the flag, so picking an item normally is not undone.
            isWheel = false;
        }

        //对文本发生改变时
        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            if (isWheel)
            {
                // The flag is cleared before Text is assigned, because that assignment can raise
                // OnTextChanged again and would otherwise restore once more.
                isWheel = false;
                this.Text = strComB;
            }
        }
    }
}
