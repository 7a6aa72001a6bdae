namespace BelteTia.ViewModel
{
    partial class UserInfor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserInfor));
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label_TelPhone = new System.Windows.Forms.Label();
            this.label_BMI = new System.Windows.Forms.Label();
            this.label_Wight = new System.Windows.Forms.Label();
            this.label_High = new System.Windows.Forms.Label();
            this.label_No = new System.Windows.Forms.Label();
            this.label_Sex = new System.Windows.Forms.Label();
            this.label_Age = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label_Title = new BelteTia.UserControls.BoundLabel();
            this.btn_EditUserInfo = new BelteTia.UserControls.RoundButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Name = "label14";
            // 
            // label_TelPhone
            // 
            resources.ApplyResources(this.label_TelPhone, "label_TelPhone");
            this.label_TelPhone.BackColor = System.Drawing.Color.Transparent;
            this.label_TelPhone.ForeColor = System.Drawing.Color.FromArgb(0, 96, 235);
            this.label_TelPhone.Name = "label_TelPhone";
            // 
            // label_BMI
            // 
            resources.ApplyResources(this.label_BMI, "label_BMI");
            this.label_BMI.BackColor = System.Drawing.Color.Transparent;
            this.label_BMI.ForeColor = System.Drawing.Color.FromArgb(0, 96, 235);
            this.label_BMI.Name = "label_BMI";
            // 
            // label_Wight
            // 
            resources.ApplyResources(this.label_Wight, "label_Wight");
            this.label_Wight.BackColor = System.Drawing.Color.Transparent;
            this.label_Wight.ForeColor = System.Drawing.Color.FromArgb(0, 96, 235);
            this.label_Wight.Name = "label_Wight";
            // 
            // label_High
            // 
            resources.ApplyResources(this.label_High, "label_High");
            this.label_High.BackColor = System.Drawing.Color.Transparent;
            this.label_High.ForeColor = System.Drawing.Color.FromArgb(0, 96, 235);
            this.label_High.Name = "label_High";
            // 
            // label_No
            // 
            resources.ApplyResources(this.label_No, "label_No");
            this.label_No.BackColor = System.Drawing.Color.Transparent;
            this.label_No.ForeColor = System.Drawing.Color.FromArgb(0, 96, 235);
            this.label_No.Name = "label_No";
            // 
            // label_Sex
            // 
            resources.ApplyResources(this.label_Sex, "label_Sex");
            this.label_Sex.BackColor = System.Drawing.Color.Transparent;
            this.label_Sex.ForeColor = System.Drawing.Color.FromArgb(0, 96, 235);
            this.label_Sex.Name = "label_Sex";
            // 
            // label_Age
            // 
            resources.ApplyResources(this.label_Age, "label_Age");
            this.label_Age.BackColor = System.Drawing.Color.Transparent;
            this.label_Age.ForeColor = System.Drawing.Color.FromArgb(0, 96, 235);
            this.label_Age.Name = "label_Age";
            // 
            // label_Name
            // 
            resources.ApplyResources(this.label_Name, "label_Name");
            this.label_Name.BackColor = System.Drawing.Color.Transparent;
            this.label_Name.ForeColor = System.Drawing.Color.FromArgb(0, 96, 235);
            this.label_Name.Name = "label_Name";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel8, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel7, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // flowLayoutPanel8
            // 
            resources.ApplyResources(this.flowLayoutPanel8, "flowLayoutPanel8");
            this.flowLayoutPanel8.Controls.Add(this.label8);
            this.flowLayoutPanel8.Controls.Add(this.label_TelPhone);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            // 
            // flowLayoutPanel7
            // 
            resources.ApplyResources(this.flowLayoutPanel7, "flowLayoutPanel7");
            this.flowLayoutPanel7.Controls.Add(this.label7);
            this.flowLayoutPanel7.Controls.Add(this.label_BMI);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            // 
            // flowLayoutPanel6
            // 
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.flowLayoutPanel6.Controls.Add(this.label15);
            this.flowLayoutPanel6.Controls.Add(this.label_Wight);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // flowLayoutPanel5
            // 
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Controls.Add(this.label14);
            this.flowLayoutPanel5.Controls.Add(this.label_High);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // flowLayoutPanel4
            // 
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Controls.Add(this.label13);
            this.flowLayoutPanel4.Controls.Add(this.label_No);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.label12);
            this.flowLayoutPanel3.Controls.Add(this.label_Sex);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.label11);
            this.flowLayoutPanel2.Controls.Add(this.label_Age);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.label10);
            this.flowLayoutPanel1.Controls.Add(this.label_Name);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // label_Title
            // 
            resources.ApplyResources(this.label_Title, "label_Title");
            this.label_Title.BackColor = System.Drawing.Color.Transparent;
            this.label_Title.BackgroundColor = System.Drawing.Color.FromArgb(0, 96, 170);
            this.label_Title.ForeColor = System.Drawing.Color.White;
            this.label_Title.Name = "label_Title";
            this.label_Title.Radius = 40;
            // 
            // btn_EditUserInfo
            // 
            resources.ApplyResources(this.btn_EditUserInfo, "btn_EditUserInfo");
            this.btn_EditUserInfo.BackColor = System.Drawing.Color.FromArgb(0, 96, 170);
            this.btn_EditUserInfo.BaseColor = System.Drawing.Color.White;
            this.btn_EditUserInfo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 96, 170);
            this.btn_EditUserInfo.FlatAppearance.BorderSize = 0;
            this.btn_EditUserInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_EditUserInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_EditUserInfo.ForeColor = System.Drawing.Color.FromArgb(0, 167, 233);
            this.btn_EditUserInfo.HoverColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.btn_EditUserInfo.Name = "btn_EditUserInfo";
            this.btn_EditUserInfo.Radius = 28;
            this.btn_EditUserInfo.UseVisualStyleBackColor = false;
            this.btn_EditUserInfo.Click += new System.EventHandler(this.btn_EditUserInfo_Click);
            // 
            // UserInfor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0, 167, 235);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.btn_EditUserInfo);
            this.MinimumSize = new System.Drawing.Size(0, 350);
            this.Name = "UserInfor";
            this.Load += new System.EventHandler(this.UserInfor_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserInfor_MouseMove);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private BelteTia.UserControls.BoundLabel label_Title;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_Age;
        private System.Windows.Forms.Label label_Sex;
        private System.Windows.Forms.Label label_No;
        private System.Windows.Forms.Label label_High;
        private System.Windows.Forms.Label label_Wight;
        private System.Windows.Forms.Label label_BMI;
        private System.Windows.Forms.Label label_TelPhone;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private BelteTia.UserControls.RoundButton btn_EditUserInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
    }
}
