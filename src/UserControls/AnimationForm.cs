using System.Drawing;
using System.Windows.Forms;

namespace BelteTia.UserControls
{
    /// <summary>
    /// Short notice: a small borderless window with one line of text (Msg) in the middle of the
    /// screen.
    /// </summary>
    public class AnimationForm : Form
    {
        private readonly Label label = new Label
        {
            Dock = DockStyle.Fill,
            TextAlign = ContentAlignment.MiddleCenter,
            ForeColor = Color.White,
        };

        public AnimationForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.FromArgb(0, 160, 233);
            Size = new Size(240, 60);
            Controls.Add(label);
        }

        public string Msg
        {
            get { return label.Text; }
            set { label.Text = value; }
        }
    }
}
