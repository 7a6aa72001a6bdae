namespace BelteTia
{
    partial class FrmTipInfor
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTipInfor));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label_ImportTip = new System.Windows.Forms.Label();
            this.Btn_CloseTip = new BelteTia.UserControls.RoundButton();
            this.label_Information = new System.Windows.Forms.Label();
            this.Btn_OKTip = new BelteTia.UserControls.RoundButton();
            this.Btn_CancelTip = new BelteTia.UserControls.RoundButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(0, 64, 64);
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(0, 150, 200);
            this.splitContainer1.Panel1.Controls.Add(this.label_ImportTip);
            this.splitContainer1.Panel1.Controls.Add(this.Btn_CloseTip);
            this.splitContainer1.Panel1.ForeColor = System.Drawing.Color.White;
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(0, 167, 235);
            this.splitContainer1.Panel2.Controls.Add(this.label_Information);
            this.splitContainer1.Panel2.Controls.Add(this.Btn_OKTip);
            this.splitContainer1.Panel2.Controls.Add(this.Btn_CancelTip);
            // 
            // label_ImportTip
            // 
            resources.ApplyResources(this.label_ImportTip, "label_ImportTip");
            this.label_ImportTip.Name = "label_ImportTip";
            // 
            // Btn_CloseTip
            // 
            resources.ApplyResources(this.Btn_CloseTip, "Btn_CloseTip");
            this.Btn_CloseTip.BaseColor = System.Drawing.Color.FromArgb(0, 150, 200);
            this.Btn_CloseTip.ForeColor = System.Drawing.Color.White;
            this.Btn_CloseTip.HoverColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.Btn_CloseTip.Name = "Btn_CloseTip";
            this.Btn_CloseTip.Radius = 15;
            this.Btn_CloseTip.UseVisualStyleBackColor = true;
            this.Btn_CloseTip.Click += new System.EventHandler(this.Btn_CloseTip_Click);
            // 
            // label_Information
            // 
            resources.ApplyResources(this.label_Information, "label_Information");
            this.label_Information.ForeColor = System.Drawing.Color.White;
            this.label_Information.Name = "label_Information";
            // 
            // Btn_OKTip
            // 
            resources.ApplyResources(this.Btn_OKTip, "Btn_OKTip");
            this.Btn_OKTip.BackColor = System.Drawing.Color.FromArgb(0, 167, 235);
            this.Btn_OKTip.BaseColor = System.Drawing.Color.FromArgb(0, 96, 170);
            this.Btn_OKTip.FlatAppearance.BorderSize = 0;
            this.Btn_OKTip.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.Btn_OKTip.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.Btn_OKTip.ForeColor = System.Drawing.Color.White;
            this.Btn_OKTip.HoverColor = System.Drawing.Color.FromArgb(0, 64, 120);
            this.Btn_OKTip.Name = "Btn_OKTip";
            this.Btn_OKTip.Radius = 33;
            this.Btn_OKTip.UseVisualStyleBackColor = false;
            this.Btn_OKTip.Click += new System.EventHandler(this.Btn_OKTip_Click);
            // 
            // Btn_CancelTip
            // 
            resources.ApplyResources(this.Btn_CancelTip, "Btn_CancelTip");
            this.Btn_CancelTip.BackColor = System.Drawing.Color.FromArgb(0, 167, 235);
            this.Btn_CancelTip.BaseColor = System.Drawing.Color.FromArgb(0, 96, 170);
            this.Btn_CancelTip.FlatAppearance.BorderSize = 0;
            this.Btn_CancelTip.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.Btn_CancelTip.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.Btn_CancelTip.ForeColor = System.Drawing.Color.White;
            this.Btn_CancelTip.HoverColor = System.Drawing.Color.FromArgb(0, 64, 120);
            this.Btn_CancelTip.Name = "Btn_CancelTip";
            this.Btn_CancelTip.Radius = 33;
            this.Btn_CancelTip.UseVisualStyleBackColor = false;
            this.Btn_CancelTip.Click += new System.EventHandler(this.Btn_CancelTip_Click);
            // 
            // FrmTipInfor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmTipInfor";
            this.Load += new System.EventHandler(this.FrmTipInfor_Load);
            this.Resize += new System.EventHandler(this.FrmTipInfor_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_Information;
        private UserControls.RoundButton Btn_OKTip;
        private System.Windows.Forms.Label label_ImportTip;
        private UserControls.RoundButton Btn_CancelTip;
        private UserControls.RoundButton Btn_CloseTip;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
