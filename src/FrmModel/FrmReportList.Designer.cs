namespace BelteTia.FrmModel
{
	partial class FrmReportList
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button Btn_DeletePatient;
		private System.Windows.Forms.DataGridView dataGridView_pi;
		private System.Windows.Forms.GroupBox groupBox_Search;
		private System.Windows.Forms.Button Btn_Clear;
		private System.Windows.Forms.Button btn_all;
		private System.Windows.Forms.TextBox textBox_lastname;
		private System.Windows.Forms.Label label_lastname;
		private System.Windows.Forms.Button btn_search;
		private System.Windows.Forms.TextBox textBox_Name;
		private System.Windows.Forms.Label label_patientName;
		private System.Windows.Forms.Button btn_browse;
		private System.Windows.Forms.Button btn_close;
		private System.Windows.Forms.Label label_title;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.DateTimePicker datePicker_End;
		public System.Windows.Forms.DateTimePicker datePicker_Start;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.Btn_DeletePatient = new System.Windows.Forms.Button();
			this.dataGridView_pi = new System.Windows.Forms.DataGridView();
			this.groupBox_Search = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.datePicker_End = new System.Windows.Forms.DateTimePicker();
			this.datePicker_Start = new System.Windows.Forms.DateTimePicker();
			this.Btn_Clear = new System.Windows.Forms.Button();
			this.btn_all = new System.Windows.Forms.Button();
			this.textBox_lastname = new System.Windows.Forms.TextBox();
			this.label_lastname = new System.Windows.Forms.Label();
			this.btn_search = new System.Windows.Forms.Button();
			this.textBox_Name = new System.Windows.Forms.TextBox();
			this.label_patientName = new System.Windows.Forms.Label();
			this.btn_browse = new System.Windows.Forms.Button();
			this.label_title = new System.Windows.Forms.Label();
			this.btn_close = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_pi)).BeginInit();
			this.groupBox_Search.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Silver;
			this.panel1.Controls.Add(this.Btn_DeletePatient);
			this.panel1.Controls.Add(this.dataGridView_pi);
			this.panel1.Controls.Add(this.groupBox_Search);
			this.panel1.Controls.Add(this.btn_browse);
			this.panel1.Location = new System.Drawing.Point(12, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(645, 522);
			this.panel1.TabIndex = 11;
			// 
			// Btn_DeletePatient
			// 
			this.Btn_DeletePatient.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
			this.Btn_DeletePatient.Location = new System.Drawing.Point(30, 453);
			this.Btn_DeletePatient.Name = "Btn_DeletePatient";
			this.Btn_DeletePatient.Size = new System.Drawing.Size(152, 39);
			this.Btn_DeletePatient.TabIndex = 6;
			this.Btn_DeletePatient.Text = "删除报告";
			this.Btn_DeletePatient.UseVisualStyleBackColor = true;
			this.Btn_DeletePatient.Click += new System.EventHandler(this.Btn_DeletePatient_Click);
			// 
			// dataGridView_pi
			// 
			this.dataGridView_pi.AllowUserToAddRows = false;
			this.dataGridView_pi.AllowUserToDeleteRows = false;
			this.dataGridView_pi.AllowUserToResizeColumns = false;
			this.dataGridView_pi.AllowUserToResizeRows = false;
			this.dataGridView_pi.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridView_pi.CausesValidation = false;
			this.dataGridView_pi.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			this.dataGridView_pi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_pi.EnableHeadersVisualStyles = false;
			this.dataGridView_pi.Location = new System.Drawing.Point(30, 160);
			this.dataGridView_pi.MultiSelect = false;
			this.dataGridView_pi.Name = "dataGridView_pi";
			this.dataGridView_pi.ReadOnly = true;
			this.dataGridView_pi.RowHeadersVisible = false;
			this.dataGridView_pi.RowTemplate.Height = 23;
			this.dataGridView_pi.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView_pi.Size = new System.Drawing.Size(589, 287);
			this.dataGridView_pi.TabIndex = 2;
			// 
			// groupBox_Search
			// 
			this.groupBox_Search.Controls.Add(this.label1);
			this.groupBox_Search.Controls.Add(this.datePicker_End);
			this.groupBox_Search.Controls.Add(this.datePicker_Start);
			this.groupBox_Search.Controls.Add(this.Btn_Clear);
			this.groupBox_Search.Controls.Add(this.btn_all);
			this.groupBox_Search.Controls.Add(this.textBox_lastname);
			this.groupBox_Search.Controls.Add(this.label_lastname);
			this.groupBox_Search.Controls.Add(this.btn_search);
			this.groupBox_Search.Controls.Add(this.textBox_Name);
			this.groupBox_Search.Controls.Add(this.label_patientName);
			this.groupBox_Search.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
			this.groupBox_Search.Location = new System.Drawing.Point(31, 15);
			this.groupBox_Search.Name = "groupBox_Search";
			this.groupBox_Search.Size = new System.Drawing.Size(589, 139);
			this.groupBox_Search.TabIndex = 3;
			this.groupBox_Search.TabStop = false;
			this.groupBox_Search.Text = "查询报告信息";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(4, 107);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(93, 16);
			this.label1.TabIndex = 16;
			this.label1.Text = "创建日期：";
			// 
			// datePicker_End
			// 
			this.datePicker_End.CalendarFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.datePicker_End.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
			this.datePicker_End.Location = new System.Drawing.Point(258, 101);
			this.datePicker_End.Name = "datePicker_End";
			this.datePicker_End.Size = new System.Drawing.Size(140, 26);
			this.datePicker_End.TabIndex = 15;
			this.datePicker_End.ValueChanged += new System.EventHandler(this.datePickerEnd_ValueChanged);
			// 
			// datePicker_Start
			// 
			this.datePicker_Start.CalendarFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.datePicker_Start.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
			this.datePicker_Start.Location = new System.Drawing.Point(99, 101);
			this.datePicker_Start.Name = "datePicker_Start";
			this.datePicker_Start.Size = new System.Drawing.Size(140, 26);
			this.datePicker_Start.TabIndex = 14;
			this.datePicker_Start.ValueChanged += new System.EventHandler(this.datePicker_Start_ValueChanged);
			// 
			// Btn_Clear
			// 
			this.Btn_Clear.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
			this.Btn_Clear.Location = new System.Drawing.Point(293, 25);
			this.Btn_Clear.Name = "Btn_Clear";
			this.Btn_Clear.Size = new System.Drawing.Size(115, 36);
			this.Btn_Clear.TabIndex = 9;
			this.Btn_Clear.Text = "清  空";
			this.Btn_Clear.UseVisualStyleBackColor = true;
			this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
			// 
			// btn_all
			// 
			this.btn_all.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
			this.btn_all.Location = new System.Drawing.Point(466, 13);
			this.btn_all.Name = "btn_all";
			this.btn_all.Size = new System.Drawing.Size(115, 36);
			this.btn_all.TabIndex = 8;
			this.btn_all.Text = "所有报告";
			this.btn_all.UseVisualStyleBackColor = true;
			this.btn_all.Visible = false;
			// 
			// textBox_lastname
			// 
			this.textBox_lastname.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
			this.textBox_lastname.Location = new System.Drawing.Point(99, 25);
			this.textBox_lastname.Name = "textBox_lastname";
			this.textBox_lastname.Size = new System.Drawing.Size(171, 26);
			this.textBox_lastname.TabIndex = 0;
			this.textBox_lastname.TextChanged += new System.EventHandler(this.textBox_lastname_TextChanged);
			// 
			// label_lastname
			// 
			this.label_lastname.AutoSize = true;
			this.label_lastname.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
			this.label_lastname.Location = new System.Drawing.Point(7, 66);
			this.label_lastname.Name = "label_lastname";
			this.label_lastname.Size = new System.Drawing.Size(76, 16);
			this.label_lastname.TabIndex = 5;
			this.label_lastname.Text = "病人名：";
			// 
			// btn_search
			// 
			this.btn_search.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
			this.btn_search.Location = new System.Drawing.Point(466, 55);
			this.btn_search.Name = "btn_search";
			this.btn_search.Size = new System.Drawing.Size(115, 40);
			this.btn_search.TabIndex = 4;
			this.btn_search.Text = "条件检索";
			this.btn_search.UseVisualStyleBackColor = true;
			this.btn_search.Visible = false;
			// 
			// textBox_Name
			// 
			this.textBox_Name.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
			this.textBox_Name.Location = new System.Drawing.Point(99, 63);
			this.textBox_Name.Name = "textBox_Name";
			this.textBox_Name.Size = new System.Drawing.Size(171, 26);
			this.textBox_Name.TabIndex = 1;
			this.textBox_Name.TextChanged += new System.EventHandler(this.textBox_Name_TextChanged);
			// 
			// label_patientName
			// 
			this.label_patientName.AutoSize = true;
			this.label_patientName.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
			this.label_patientName.Location = new System.Drawing.Point(6, 31);
			this.label_patientName.Name = "label_patientName";
			this.label_patientName.Size = new System.Drawing.Size(93, 16);
			this.label_patientName.TabIndex = 0;
			this.label_patientName.Text = "病人姓氏：";
			// 
			// btn_browse
			// 
			this.btn_browse.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
			this.btn_browse.Location = new System.Drawing.Point(467, 453);
			this.btn_browse.Name = "btn_browse";
			this.btn_browse.Size = new System.Drawing.Size(152, 39);
			this.btn_browse.TabIndex = 5;
			this.btn_browse.Text = "预览";
			this.btn_browse.UseVisualStyleBackColor = true;
			this.btn_browse.Click += new System.EventHandler(this.btn_browse_Click);
			// 
			// label_title
			// 
			this.label_title.AutoSize = true;
			this.label_title.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
			this.label_title.Location = new System.Drawing.Point(15, 12);
			this.label_title.Name = "label_title";
			this.label_title.Size = new System.Drawing.Size(67, 14);
			this.label_title.TabIndex = 9;
			this.label_title.Text = "报告列表";
			// 
			// btn_close
			// 
			this.btn_close.Image = BelteTia.Properties.Resources.Exit;
			this.btn_close.Location = new System.Drawing.Point(636, 1);
			this.btn_close.Name = "btn_close";
			this.btn_close.Size = new System.Drawing.Size(32, 32);
			this.btn_close.TabIndex = 10;
			this.btn_close.UseVisualStyleBackColor = true;
			this.btn_close.Visible = false;
			this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
			// 
			// FrmReportList
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(16, 159, 180);
			this.ClientSize = new System.Drawing.Size(669, 543);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btn_close);
			this.Controls.Add(this.label_title);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmReportList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "报告列表";
			this.Load += new System.EventHandler(this.FrmReportList_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_pi)).EndInit();
			this.groupBox_Search.ResumeLayout(false);
			this.groupBox_Search.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
