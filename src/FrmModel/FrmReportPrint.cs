/*
 * Empty designer form with a fixed 460 by 386 client area and no controls; its own disposal
 * releases only the designer component container.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BelteTia.FrmModel
{
	/// <summary>
	/// FrmReportPrint 的摘要说明。
	/// </summary>
	public class FrmReportPrint : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmReportPrint()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only on an explicit Dispose call, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FrmReportPrint
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(460, 386);
			this.Name = "FrmReportPrint";
			this.Text = "FrmReportPrint";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
