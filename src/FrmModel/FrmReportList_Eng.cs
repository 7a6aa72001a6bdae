/*
 * Windows form that lists rows of the SQLite Reporter table whose CreateDate falls between two
 * picked dates, optionally narrowed by substring matches on first and last name, and lets the user
 * delete a row or open its report file. Load, Clear, Delete and every change to a name box or date
 * picker build a SQL text and pass it to QueryPatient. QueryPatient opens a fresh connection,
 * copies each row into a ModeReport, binds that list to the grid, renames the headers and restyles
 * it. The grid is the only link between the handlers: its selected row supplies the ID to delete
 * and the path to open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelteTia.Common;
using BelteTia.SysConfig;

namespace BelteTia.FrmModel
{
    public class FrmReportList_Eng : Form
    {
        /// <summary>
        ///     报告列表
        /// </summary>
        public DataTable ReportTable = new DataTable();

        /// <summary>
        ///     构造
        /// </summary>
        public FrmReportList_Eng()
        {
            // Must run before Load, because it creates every control the handlers touch and
            // subscribes the Load, Click, TextChanged and ValueChanged events.
            InitializeComponent();
        }

        /// <summary>
        ///     窗体加载
        /// </summary>
        private void FrmReportList_Eng_Load(object sender, EventArgs e)
        {
            // Shows date only, in the same yyyy-MM-dd text that the SQL comparisons below use.
            datePicker_Start.Format = DateTimePickerFormat.Custom;
            datePicker_Start.CustomFormat = "yyyy-MM-dd";
            datePicker_End.Format = DateTimePickerFormat.Custom;
            datePicker_End.CustomFormat = "yyyy-MM-dd";

            // DoubleBuffered is a protected Control property, so it is reached by reflection with
            // NonPublic instance flags; it cuts flicker when the grid is rebound on every
            // keystroke.
            var dgvType = dataGridView_pi.GetType();
            var pi = dgvType.GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(dataGridView_pi, true, null);

            //检索 默认为当日
            var dtFrom = datePicker_Start.Value;
            var dtEnd = datePicker_End.Value;
            var strFrom = dtFrom.ToString("yyyy-MM-dd");
            var strEnd = dtEnd.ToString("yyyy-MM-dd");
            // The picker values still hold their defaults here, so the first listing covers only
            // those dates.
            var str = "select * from Reporter where CreateDate Between '" + strFrom + "' and  '" + strEnd + "';";
            QueryPatient(str);
        }

        //关闭
        private void btn_close_Click(object sender, EventArgs e)
        {
            // For a form shown modally, setting DialogResult closes it and returns Cancel to the
            // caller.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        ///     清空检索条件
        /// </summary>
        private void Btn_Clear_Click(object sender, EventArgs e)
        {
            // Emptying each box raises its TextChanged handler, which already re-runs the search,
            // so up to two searches run before this final date-only query.
            textBox_lastname.Text = "";
            textBox_Name.Text = "";
            var dtFrom = datePicker_Start.Value;
            var dtEnd = datePicker_End.Value;
            var strFrom = dtFrom.ToString("yyyy-MM-dd");
            var strEnd = dtEnd.ToString("yyyy-MM-dd");
            var str = "select * from Reporter where CreateDate Between '" + strFrom + "' and  '" + strEnd + "';";
            QueryPatient(str);
            dataGridView_pi.Invalidate();
        }

        /// <summary>
        ///     删除患者
        /// </summary>
        private void Btn_DeletePatient_Click(object sender, EventArgs e)
        {
            FrmTipInfor tip = null;
            // The grid allows one full-row selection, so any count other than 1 means nothing is
            // selected.
            if (dataGridView_pi.SelectedRows.Count != 1)
            {
                tip = new FrmTipInfor("Please select the report to be deleted!");
                tip.HideBtns();
                tip.ShowDialog();
                return;
            }
            tip = new FrmTipInfor("Be sure to delete!");
            // Only an OK answer deletes; any other result leaves the table untouched.
            if (DialogResult.OK == tip.ShowDialog())
            {
                //查询患者信息
                var strID = dataGridView_pi.SelectedRows[0].Cells["报告ID"].Value.ToString();
                DeleteReprot(strID);
            }
            // The grid is re-queried whether or not a row was deleted, so it always reflects the
            // table after the dialog closes.
            var dtFrom = datePicker_Start.Value;
            var dtEnd = datePicker_End.Value;
            var strFrom = dtFrom.ToString("yyyy-MM-dd");
            var strEnd = dtEnd.ToString("yyyy-MM-dd");
            var str = "select * from Reporter where CreateDate Between '" + strFrom + "' and  '" + strEnd + "';";
            QueryPatient(str);
        }

        /// <summary>
        ///     预览报告
        /// </summary>
        private void btn_browse_Click(object sender, EventArgs e)
        {
            if (dataGridView_pi.SelectedRows.Count != 1) //未选择
            {
                return;
            }

            // Reads the path from the grid, not the database; if no file exists there the click
            // does nothing.
            var strFilePath = dataGridView_pi.SelectedRows[0].Cells["路径"].Value.ToString(); //路径
            if (File.Exists(strFilePath)) //如果存在报告
            {
                using (var ps = new System.Diagnostics.Process
                {
                    StartInfo = ControlHelper.ViewerStartInfo(strFilePath)
                })
                {
                    // Disposing the Process object after Start only releases the handle; the
                    // launched viewer keeps running.
                    ps.Start();
                }
            }
        }

        /// <summary>
        ///     姓
        /// </summary>
        private void textBox_lastname_TextChanged(object sender, EventArgs e)
        {
            //执行检索
            btn_search_Click(null, null);
        }

        /// <summary>
        ///     名
        /// </summary>
        private void textBox_Name_TextChanged(object sender, EventArgs e)
        {
            //执行检索
            btn_search_Click(null, null);
        }

        /// <summary>
        ///     开始为当天
        /// </summary>
        private void datePicker_Start_ValueChanged(object sender, EventArgs e)
        {
            //开始不可超出结束
            var dtFrom = datePicker_Start.Value;
            // Compares full DateTime values, time of day included, before clamping the start back
            // to the end.
            var dtEnd = datePicker_End.Value;
            if (dtFrom > dtEnd)
            {
                // This assignment raises this handler again; that nested call finds a valid range
                // and searches, then the outer call searches too.
                datePicker_Start.Value = dtEnd;
            }
            //执行检索
            btn_search_Click(null, null);
        }

        /// <summary>
        ///     结束为当天
        /// </summary>
        private void datePicker_End_ValueChanged(object sender, EventArgs e)
        {
            //开始不可超出结束
            var dtFrom = datePicker_Start.Value;
            var dtEnd = datePicker_End.Value;
            if (dtFrom > dtEnd)
            {
                // Clamps the end forward to the start so the BETWEEN range is never reversed.
                datePicker_End.Value = dtFrom;
            }
            //执行检索
            btn_search_Click(null, null);
        }

        /// <summary>
        ///     检索
        /// </summary>
        private void btn_search_Click(object sender, EventArgs e)
        {
            var dtFrom = datePicker_Start.Value;
            var dtEnd = datePicker_End.Value;
            var strFrom = dtFrom.ToString("yyyy-MM-dd");
            var strEnd = dtEnd.ToString("yyyy-MM-dd");

            var strFind = "CreateDate Between '" + strFrom + "' and  '" + strEnd + "';";
            // Whitespace-only input counts as empty, so the query falls back to the date range
            // alone.
            if (string.IsNullOrEmpty(textBox_Name.Text.Trim()) && string.IsNullOrEmpty(textBox_lastname.Text.Trim())) //没有颗粒度检索
            {
                var str = "select * from Reporter where CreateDate Between '" + strFrom + "' and  '" + strEnd + "';";
                QueryPatient(str);
                dataGridView_pi.Invalidate();
                return;
            } //检索条件
            var strQuery = "select * from Reporter where ";
            if (!string.IsNullOrEmpty(textBox_Name.Text.Trim())) //输入了名
            {
                // Doubling single quotes keeps the typed text inside the SQL literal, so input a'b
                // becomes a''b.
                strQuery = strQuery + "FirstName like'%" + textBox_Name.Text.Trim().Replace("'", "''") + "%'";
                if (!string.IsNullOrEmpty(textBox_lastname.Text.Trim())) //输入了姓
                {
                    // The AND joins the two name clauses only when both are filled; for first name
                    // ab and last name cd the query reads FirstName like'%ab%' AND LastName
                    // like'%cd%' AND CreateDate Between ....
                    strQuery += " AND ";
                }
            }

            if (!string.IsNullOrEmpty(textBox_lastname.Text.Trim())) //输入了姓
            {
                strQuery = strQuery + "LastName like'%" + textBox_lastname.Text.Trim().Replace("'", "''") + "%'";
            }

            // The date clause is always appended last, so every name search is still bounded by
            // the picked dates.
            strFind = " AND " + strFind;
            strQuery = strQuery + strFind;
            QueryPatient(strQuery);
        }

        /// <summary>
        ///     删除报告
        /// </summary>
        /// <param name="strID"></param>
        private void DeleteReprot(string strID)
        {
            // A null ID becomes an empty literal instead of throwing, and doubled quotes keep the
            // value inside the string.
            var strSql = "delete from Reporter where ReportID = '" + (strID ?? "").Replace("'", "''") + "';";
            // Same database location as QueryPatient: the application's startup folder plus
            // SystemSettings.m_DataBaseFile; a change must be made in both places.
            var m_sqliteConnectionStringBuilder = new SQLiteConnectionStringBuilder
            {
                DataSource = Application.StartupPath + "\\" + SystemSettings.m_DataBaseFile,
                Password = ""
            };
            // The using blocks dispose the command and connection even if Execute throws.
            using (var sqlCon = new SQLiteConnection(m_sqliteConnectionStringBuilder.ToString()))
            {
                using (var sqlCom = new SQLiteCommand())
                {
                    sqlCom.Connection = sqlCon;
                    sqlCon.Open();
                    var csqliteHelper = new SQLiteHelper(sqlCom);
                    csqliteHelper.Execute(strSql);
                    sqlCon.Close();
                }
            }
        }

        /// <summary>
        ///     检索患者信息
        /// </summary>
        /// <param name="strQuery"></param>
        private void QueryPatient(string strQuery)
        {
            // Starts empty, so a query with no rows still rebinds the grid and clears old results.
            var listInforModel = new List<ModeReport>();
            var m_sqliteConnectionStringBuilder = new SQLiteConnectionStringBuilder
            {
                DataSource = Application.StartupPath + "\\" + SystemSettings.m_DataBaseFile,
                Password = ""
            };
            DataTable dt = null;
            using (var sqlCon = new SQLiteConnection(m_sqliteConnectionStringBuilder.ToString()))
            {
                using (var sqlCom = new SQLiteCommand())
                {
                    sqlCom.Connection = sqlCon;
                    sqlCon.Open();
                    var csqliteHelper = new SQLiteHelper(sqlCom);
                    dt = csqliteHelper.Select(strQuery);
                    sqlCon.Close();
                }
                // Each row's index becomes its displayed number, so numbering starts at 0.
                if (dt.Rows.Count >= 1)
                {
                    ModeReport reportInfor;
                    for (var index = 0; index < dt.Rows.Count; index++)
                    {
                        reportInfor = new ModeReport();
                        reportInfor.编号 = index.ToString();
                        reportInfor.报告ID = dt.Rows[index]["ReportID"].ToString();
                        reportInfor.患者ID = dt.Rows[index]["PatientID"].ToString();
                        reportInfor.姓 = dt.Rows[index]["LastName"].ToString();
                        reportInfor.名 =  dt.Rows[index]["FirstName"].ToString();
                        // The cast requires the provider to return CreateDate as DateTime; a null
                        // or text value throws here.
                        reportInfor.创建日期 = ((DateTime) dt.Rows[index]["CreateDate"]).ToString("yyyy-MM-dd");
                        reportInfor.路径 = dt.Rows[index]["ReportPath"].ToString();
                        listInforModel.Add(reportInfor);
                    }
                }
                //检测数据
                //将列表加入控件
                dataGridView_pi.DataSource = null;
                // Setting DataSource to null first forces the grid to rebuild its columns from the
                // new list.
                dataGridView_pi.DataSource = listInforModel;
                //列表修改表头
                dataGridView_pi.ClearSelection();
                // These lookups depend on columns named after the ModeReport properties filled
                // above; renaming one of those properties breaks this line.
                dataGridView_pi.Columns["编号"].HeaderText = "NO";
                dataGridView_pi.Columns["报告ID"].HeaderText = "Report ID";
                dataGridView_pi.Columns["患者ID"].HeaderText = "File ID";
                dataGridView_pi.Columns["姓"].HeaderText = "Family Name";
                dataGridView_pi.Columns["名"].HeaderText = "Given Name";
                dataGridView_pi.Columns["创建日期"].HeaderText = "Create Date";
                dataGridView_pi.Columns["路径"].HeaderText = "Path";
                ChangeDataGridViewHeader();
            }
        }

        /// <summary>
        ///     设置表头
        /// </summary>
        private void ChangeDataGridViewHeader()
        {
            //创建DataGridView单元格样式对象
            var dataStyle = new DataGridViewCellStyle();
            // One shared style object serves every header cell, so a change to it affects all
            // columns.
            dataStyle.BackColor = Color.Silver;
            dataStyle.ForeColor = Color.Black;
            dataStyle.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
            foreach (DataGridViewColumn dgvc in dataGridView_pi.Columns)
            {
                dgvc.HeaderCell.Style = dataStyle;
            }
            //这个属性需要设置,不然设置列头格式无效
            dataGridView_pi.EnableHeadersVisualStyles = false;

            for (var i = 0; i < dataGridView_pi.Rows.Count; i++) //行
            {
                // With rows numbered from 0, rows 1, 3, 5 and so on are shaded, giving stripes
                // from the second row down.
                if (i % 2 != 0) //偶数为指定颜色
                {
                    dataGridView_pi.Rows[i].DefaultCellStyle.BackColor = Color.Silver;
                }
            }
        }

        /// <summary>
        ///     清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        ///     设计器支持所需的方法
        /// </summary>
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
            this.btn_close = new System.Windows.Forms.Button();
            this.label_title = new System.Windows.Forms.Label();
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
            this.panel1.TabIndex = 14;
            // 
            // Btn_DeletePatient
            // 
            this.Btn_DeletePatient.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
            this.Btn_DeletePatient.Location = new System.Drawing.Point(30, 453);
            this.Btn_DeletePatient.Name = "Btn_DeletePatient";
            this.Btn_DeletePatient.Size = new System.Drawing.Size(152, 39);
            this.Btn_DeletePatient.TabIndex = 6;
            this.Btn_DeletePatient.Text = "Delete";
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
            this.groupBox_Search.Text = "Inquiry";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(4, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 16);
            this.label1.TabIndex = 16;
            this.label1.Text = "Filing Date：";
            // 
            // datePicker_End
            // 
            this.datePicker_End.CalendarFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.datePicker_End.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
            this.datePicker_End.Location = new System.Drawing.Point(286, 101);
            this.datePicker_End.Name = "datePicker_End";
            this.datePicker_End.Size = new System.Drawing.Size(140, 26);
            this.datePicker_End.TabIndex = 15;
            this.datePicker_End.ValueChanged += new System.EventHandler(this.datePicker_End_ValueChanged);
            // 
            // datePicker_Start
            // 
            this.datePicker_Start.CalendarFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.datePicker_Start.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
            this.datePicker_Start.Location = new System.Drawing.Point(127, 101);
            this.datePicker_Start.Name = "datePicker_Start";
            this.datePicker_Start.Size = new System.Drawing.Size(140, 26);
            this.datePicker_Start.TabIndex = 14;
            this.datePicker_Start.ValueChanged += new System.EventHandler(this.datePicker_Start_ValueChanged);
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
            this.Btn_Clear.Location = new System.Drawing.Point(326, 25);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(115, 36);
            this.Btn_Clear.TabIndex = 9;
            this.Btn_Clear.Text = "Clear";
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
            this.textBox_lastname.Location = new System.Drawing.Point(128, 25);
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
            this.label_lastname.Size = new System.Drawing.Size(115, 16);
            this.label_lastname.TabIndex = 5;
            this.label_lastname.Text = "Given Name：";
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
            this.textBox_Name.Location = new System.Drawing.Point(128, 63);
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
            this.label_patientName.Size = new System.Drawing.Size(115, 16);
            this.label_patientName.TabIndex = 0;
            this.label_patientName.Text = "Surname：";
            // 
            // btn_browse
            // 
            this.btn_browse.Font = new System.Drawing.Font("仿宋", 12F, System.Drawing.FontStyle.Bold);
            this.btn_browse.Location = new System.Drawing.Point(467, 453);
            this.btn_browse.Name = "btn_browse";
            this.btn_browse.Size = new System.Drawing.Size(152, 39);
            this.btn_browse.TabIndex = 5;
            this.btn_browse.Text = "Preview";
            this.btn_browse.UseVisualStyleBackColor = true;
            this.btn_browse.Click += new System.EventHandler(this.btn_browse_Click);
            // 
            // btn_close
            // 
            this.btn_close.Image = BelteTia.Properties.Resources.Exit;
            this.btn_close.Location = new System.Drawing.Point(636, 1);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(32, 32);
            this.btn_close.TabIndex = 13;
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Visible = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.label_title.Location = new System.Drawing.Point(15, 12);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(103, 14);
            this.label_title.TabIndex = 12;
            this.label_title.Text = "Reports List";
            this.label_title.Visible = false;
            // 
            // FrmReportList_Eng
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
            this.Name = "FrmReportList_Eng";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reports List";
            this.Load += new System.EventHandler(this.FrmReportList_Eng_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_pi)).EndInit();
            this.groupBox_Search.ResumeLayout(false);
            this.groupBox_Search.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Btn_DeletePatient;
        private System.Windows.Forms.DataGridView dataGridView_pi;
        private System.Windows.Forms.GroupBox groupBox_Search;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker datePicker_End;
        public System.Windows.Forms.DateTimePicker datePicker_Start;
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
    }
}
