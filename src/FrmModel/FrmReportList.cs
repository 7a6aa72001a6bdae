/*
 * Lists saved reports from the Reporter table of a SQLite file, filtered by a creation-date range
 * and optional name substrings, and lets the user delete or open one. Every filter change (form
 * load, either date picker, either name box, Clear, Delete) builds an SQL string and hands it to
 * QueryPatient. QueryPatient opens a fresh connection, maps the rows to ModeReport objects,
 * rebinds the grid and restyles it. Delete and preview act on the single selected row, reading the
 * 报告ID and 路径 columns that the grid generates from ModeReport. The two date pickers correct each
 * other so the start date stays no later than the end date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BelteTia.SysConfig;
using BelteTia.Common;
using System.Data.SQLite;

namespace BelteTia.FrmModel
{
	public partial class FrmReportList : Form
	{
		public FrmReportList()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();		
		}
		public DataTable ReportTable = new DataTable();
		 
	
		private void InitializeDataGrid()
		{
			System.Data.DataColumn No = new DataColumn("编号",System.Type.GetType("System.String"));
			System.Data.DataColumn PatientID = new DataColumn("患者ID",System.Type.GetType("System.String"));
			System.Data.DataColumn LastName = new DataColumn("姓",System.Type.GetType("System.String"));
			System.Data.DataColumn FirstName = new DataColumn("名",System.Type.GetType("System.String"));
			System.Data.DataColumn CreateDate = new DataColumn("生成日期",System.Type.GetType("System.String"));
			System.Data.DataColumn ReportPath = new DataColumn("路径",System.Type.GetType("System.String"));			
			
			ReportTable.Columns.Add(No);
			ReportTable.Columns.Add(PatientID);
			ReportTable.Columns.Add(LastName);
			ReportTable.Columns.Add(FirstName);
			ReportTable.Columns.Add(CreateDate);
			ReportTable.Columns.Add(ReportPath);
			dataGridView_pi.DataSource = ReportTable;
		}
		
		/// <summary>
		/// The grid's DoubleBuffered property is non-public, so it is switched on through
		/// reflection before the first fill.
		/// </summary>
		void FrmReportList_Load(object sender, EventArgs e)
		{
			Type dgvType = dataGridView_pi.GetType();
			PropertyInfo pi = dgvType.GetProperty("DoubleBuffered",
			                                      BindingFlags.Instance | BindingFlags.NonPublic);
			pi.SetValue(dataGridView_pi, true, null);
			
			// Only the date part is sent, as yyyy-MM-dd, and BETWEEN includes both bounds.
			DateTime dtStart = datePicker_Start.Value;
			DateTime dtEnd = datePicker_End.Value;
			string strStart = dtStart.ToString("yyyy-MM-dd");
			string strEnd = dtEnd.ToString("yyyy-MM-dd");			
			
			string strQuery = "select * from Reporter where CreateDate Between '"+strStart+"' and  '"+strEnd+"';";
			QueryPatient(strQuery);
		}
		
		/// <summary>
		/// Takes a complete SQL statement, so every caller decides the filter and this method only
		/// loads and shows the result.
		/// </summary>
		void QueryPatient(string strQuery)
		{
			List<ModeReport> patientList = new List<ModeReport>();
			
			// The database path is the application's startup folder plus the configured file name,
			// rebuilt on each call.
			SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder()
			{
				DataSource = Application.StartupPath + "\\"+ SystemSettings.m_DataBaseFile,
				Password = ""//数据库连接密码
			};
			
			DataTable dt = null;
            using (SQLiteConnection conn = new SQLiteConnection(builder.ToString()))
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.Connection = conn;
                    conn.Open();
                    SQLiteHelper sh = new SQLiteHelper(cmd);
                    dt = sh.Select(strQuery);
                    conn.Close();
                }
            }
            
            if(dt.Rows.Count>=1)
			{
            	for (int i = 0; i < dt.Rows.Count; i++)
				{
					ModeReport patient = new ModeReport();
					// 编号 is the zero-based position in this result set, not a stored value: three
					// rows get "0", "1" and "2".
					patient.编号 = i.ToString();
					patient.报告ID = dt.Rows[i]["ReportID"].ToString();									
					patient.患者ID =  dt.Rows[i]["PatientID"].ToString();
					patient.姓 =  dt.Rows[i]["LastName"].ToString();
					patient.名 =  dt.Rows[i]["FirstName"].ToString();
					// The unboxing cast requires the provider to return CreateDate as a DateTime;
					// any other type throws InvalidCastException.
					patient.创建日期 = ((DateTime)dt.Rows[i]["CreateDate"]).ToString("yyyy-MM-dd");
					patient.路径 =  dt.Rows[i]["ReportPath"].ToString();
									
					patientList.Add(patient);
				}
			}
            
            // Clearing the source first makes the grid rebind and regenerate its columns from
            // ModeReport's properties, which gives the column names that the delete and preview
            // handlers look up.
            dataGridView_pi.DataSource = null;
			dataGridView_pi.DataSource = patientList;
			// Nothing is selected after a reload, so Delete and Preview need a fresh click on a
			// row.
			dataGridView_pi.ClearSelection();
            
            //设置列头显示效果
			ChangeDataGridViewHeader();
		}
		void DeleteReprot(string strID)
		{
			// Single quotes are doubled to keep the ID inside the SQL literal: O'Neil becomes
			// 'O''Neil'.
			string strQuery = "delete from Reporter where ReportID = '"+strID.Replace("'","''")+"';";

			SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder()
			{
				DataSource = Application.StartupPath + "\\"+ SystemSettings.m_DataBaseFile,
				Password = ""//数据库连接密码
			};
			
            using (SQLiteConnection conn = new SQLiteConnection(builder.ToString()))
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.Connection = conn;
                    conn.Open();
                    SQLiteHelper sh = new SQLiteHelper(cmd);
                    sh.Execute(strQuery);
                    conn.Close();
                }
            }
		}
		
		//改变报告列表列头显示效果
		void ChangeDataGridViewHeader()
		{
			// One style instance is shared by every header cell, so changing it later changes all
			// headers at once.
			DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
			columnHeaderStyle.BackColor = Color.Silver;
			columnHeaderStyle.ForeColor = Color.Black;
			columnHeaderStyle.Font = new Font(this.Font.FontFamily,12,FontStyle.Bold);			
			foreach (DataGridViewColumn column in dataGridView_pi.Columns)
			{
				//修改列头样式                             
				column.HeaderCell.Style = columnHeaderStyle;                
			}
			
            //使列头新样式生效
			dataGridView_pi.EnableHeadersVisualStyles = false;
			
            //修改基数行样式
			for (int i = 0; i < dataGridView_pi.Rows.Count ; i++)               
			{                  
				//基数行列色为Silver              
				if (i % 2 != 0)                
				{                   
					dataGridView_pi.Rows[i].DefaultCellStyle.BackColor = Color.Silver;               
				}            
			} 
		}
		
        void btn_close_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a form shown modally closes it.
			this.DialogResult = DialogResult.Cancel;
		}
		
		void Btn_DeletePatient_Click(object sender, EventArgs e)
		{
			FrmTipInfor frmInfor = null;
			// MultiSelect is off, so at most one row can be selected; zero only shows the notice.
			if(this.dataGridView_pi.SelectedRows.Count!=1)
			{
				frmInfor = new FrmTipInfor("请选择要删除的报告记录!");
				frmInfor.HideBtns();
				frmInfor.ShowDialog();
				return;	
			}
			
			frmInfor = new FrmTipInfor("确定要删除!");
			if(DialogResult.OK == frmInfor.ShowDialog())
			{
				// Reads the ID from the 报告ID column that the grid generated from the ModeReport
				// property.
				string strID = this.dataGridView_pi.SelectedRows[0].Cells["报告ID"].Value.ToString();
				DeleteReprot(strID);
			}
			
			
			// The reload runs whether or not the deletion was confirmed, and it filters by date
			// range alone.
			DateTime dtStart = datePicker_Start.Value;
			DateTime dtEnd = datePicker_End.Value;
			string strStart = dtStart.ToString("yyyy-MM-dd");
			string strEnd = dtEnd.ToString("yyyy-MM-dd");			
			
			string strQuery = "select * from Reporter where CreateDate Between '"+strStart+"' and  '"+strEnd+"';";
			QueryPatient(strQuery);
		}
		
		void textBox_lastname_TextChanged(object sender, EventArgs e)
		{
			// The search button is hidden, so typing in either name box re-queries on every
			// keystroke through this call.
			btn_search_Click(null,null);
		}
		void textBox_Name_TextChanged(object sender, EventArgs e)
		{
			btn_search_Click(null,null);			
		}
		void btn_search_Click(object sender, EventArgs e)
		{
			DateTime dtStart = datePicker_Start.Value;
			DateTime dtEnd = datePicker_End.Value;
			string strStart = dtStart.ToString("yyyy-MM-dd");
			string strEnd = dtEnd.ToString("yyyy-MM-dd");			
			// Keeps its own trailing semicolon, so it must stay the last clause of the statement.
			string strConditionDate = "CreateDate Between '"+strStart+"' and  '"+strEnd+"';";
			string strQuery;
			// With both boxes blank after trimming, only the date range filters the list.
			if(String.IsNullOrEmpty(textBox_Name.Text.Trim()) && String.IsNullOrEmpty(textBox_lastname.Text.Trim()))
			{
				strQuery= "select * from Reporter where CreateDate Between '"+strStart+"' and  '"+strEnd+"';";
				QueryPatient(strQuery);		
				dataGridView_pi.Invalidate();
				return;
			}

			strQuery = "select * from Reporter where ";
			if(!String.IsNullOrEmpty(textBox_Name.Text.Trim()))
			{
				// First name "Li" and last name "Wang" give: where FirstName like'%Li%' AND
				// LastName like'%Wang%' AND CreateDate Between start and end.
				strQuery += "FirstName like'%"+textBox_Name.Text.Trim().Replace("'","''")+"%'";
				if(!String.IsNullOrEmpty(textBox_lastname.Text.Trim()))	
				{
					strQuery += " AND ";		
				}				
			}
			if(!String.IsNullOrEmpty(textBox_lastname.Text.Trim()))
			{
				strQuery += "LastName like'%"+textBox_lastname.Text.Trim().Replace("'","''")+"%'";
			}
			string strTmp = " AND "+strConditionDate;
			strQuery += strTmp;
			QueryPatient(strQuery);			
		}
		void Btn_Clear_Click(object sender, EventArgs e)
		{
			// Each assignment that changes the text raises TextChanged and runs a search already;
			// the query below still reloads the grid when both boxes were already empty.
			textBox_lastname.Text = "";
			textBox_Name.Text = "";
			DateTime dtStart = datePicker_Start.Value;
			DateTime dtEnd = datePicker_End.Value;
			string strStart = dtStart.ToString("yyyy-MM-dd");
			string strEnd = dtEnd.ToString("yyyy-MM-dd");			
			
						
			string strQuery = "select * from Reporter where CreateDate Between '"+strStart+"' and  '"+strEnd+"';";
			QueryPatient(strQuery);			
			dataGridView_pi.Invalidate();
		}
		void btn_browse_Click(object sender, EventArgs e)
		{
			if(this.dataGridView_pi.SelectedRows.Count!=1)
			{
				return;			
			}
			string strFile = this.dataGridView_pi.SelectedRows[0].Cells["路径"].Value.ToString();
			
			// If the stored path no longer exists, nothing happens and no message is shown.
			if(System.IO.File.Exists(strFile))
			{
			   using (System.Diagnostics.Process p = new  System.Diagnostics.Process())
			   {
			      // The file is opened with whatever program the system associates with its extension.
			      p.StartInfo = ControlHelper.ViewerStartInfo(strFile); 
			      // Disposing the Process object afterwards releases only its handle; the started
			      // viewer keeps running.
			      p.Start();  						
			   }
			}
		}
		void datePicker_Start_ValueChanged(object sender, EventArgs e)
		{
			DateTime dtStart = datePicker_Start.Value;
			DateTime dtEnd = datePicker_End.Value;
			if(dtStart>dtEnd)
			{
				// With the end on the 10th, picking the 15th as the start resets it to the end
				// date. That assignment raises this handler again, which searches once more before
				// this call searches too.
				datePicker_Start.Value = dtEnd;
			}
			btn_search_Click(null,null);
		}
		void datePickerEnd_ValueChanged(object sender, EventArgs e)
		{
			DateTime dtStart = datePicker_Start.Value;
			DateTime dtEnd = datePicker_End.Value;
			if(dtStart>dtEnd)
			{
				// Mirrors the start picker: an end earlier than the start is moved up to the start
				// date.
				datePicker_End.Value = dtStart;
			}			
			
			btn_search_Click(null,null);
		}
		
	}
}
