/*
 * Shows a borderless window with a text line above a progress bar, which callers update through
 * SetContext and SetProgress while long work runs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelteTia.FrmModel
{
	/// <summary>
	/// 进度条窗口
	/// </summary>
	public class FrmProgressBar : Form
	{
		private IContainer components;

		private ProgressBar progressBar1;

		private Label label1;

		public FrmProgressBar()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 提示语
		/// </summary>
		/// <param name="tip">提示信息</param>
		public void SetContext(string tip)
		{
			// Only the text changes; SetProgress moves the bar.
			this.label1.Text = tip;
		}

		/// <summary>
		/// Moves the bar to percent (0..100) and repaints at once, so that work on the UI thread shows it.
		/// </summary>
		public void SetProgress(int percent)
		{
			// Out-of-range input is clamped rather than rejected, e.g. 150 shows as 100 and -5 as
			// 0.
			this.progressBar1.Value = System.Math.Max(0, System.Math.Min(100, percent));
			this.label1.Refresh();
			this.progressBar1.Refresh();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
            progressBar1 = new ProgressBar();
            label1 = new Label();
            SuspendLayout();
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(27, 84);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(429, 39);
            progressBar1.TabIndex = 0;
            // 
            // label1
            // 
            label1.Location = new Point(27, 37);
            label1.Name = "label1";
            label1.Size = new Size(429, 23);
            label1.TabIndex = 1;
            label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmProgressBar
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(16, 159, 180);
            ClientSize = new Size(485, 170);
            Controls.Add(label1);
            Controls.Add(progressBar1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmProgressBar";
            Text = "FrmProgressBar";
            ResumeLayout(false);
        }
	}
}
