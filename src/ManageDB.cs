/*
 * Lists the records of the database named by Config.DBName and lets the user edit or delete the
 * selected one. LoadRecords fills DS and the list together, so a list item's index is also its row
 * index in DS. An edit runs in a separate RecordForm; its save sets RuntimeParams.Refresh, and the
 * next activation of this form reloads the list. A delete reloads at once.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace RegexTester
{
	/// <summary>
	/// ManageDB 的摘要说明。
	/// Maintenance of the current database: its records, to edit or delete.
	/// </summary>
	public class ManageDB : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lstRecords;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.ColumnHeader colDescription;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDelete;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private DataBase db;
		DataSet DS;

		public ManageDB()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// db is opened once here and never reassigned, so a later change of Config.DBName does
			// not reach this instance.
			db = new DataBase(Config.DBName);
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			this.lstRecords = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colDescription = new System.Windows.Forms.ColumnHeader();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstRecords
			// 
			this.lstRecords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstRecords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.colName,
																						 this.colDescription});
			this.lstRecords.FullRowSelect = true;
			this.lstRecords.HideSelection = false;
			this.lstRecords.Location = new System.Drawing.Point(1, 0);
			this.lstRecords.MultiSelect = false;
			this.lstRecords.Name = "lstRecords";
			this.lstRecords.Size = new System.Drawing.Size(368, 232);
			this.lstRecords.TabIndex = 0;
			this.lstRecords.View = System.Windows.Forms.View.Details;
			// 
			// colName
			// 
			this.colName.Text = "名称";
			this.colName.Width = 120;
			// 
			// colDescription
			// 
			this.colDescription.Text = "描述";
			this.colDescription.Width = 230;
			// 
			// btnEdit
			// 
			this.btnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEdit.Location = new System.Drawing.Point(200, 243);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = "修改";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDelete.Location = new System.Drawing.Point(285, 243);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "删除";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// ManageDB
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(370, 273);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnDelete,
																		  this.btnEdit,
																		  this.lstRecords});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.Name = "ManageDB";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "维护数据库";
			this.Load += new System.EventHandler(this.ManageDB_Load);
			this.Activated += new System.EventHandler(this.ManageDB_Activated);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Lists Name and description of every record; the rows of DS stand in the same order.
		/// </summary>
		private void LoadRecords()
		{
			this.lstRecords.Items.Clear();
			DS = db.ReadRecords();
			foreach(DataRow dr in DS.Tables[0].Rows)
			{
				this.lstRecords.Items.Add(new ListViewItem(new string[] {dr["Name"].ToString(), dr["Description"].ToString()}));
			}
		}

		private void ManageDB_Load(object sender, System.EventArgs e)
		{
			LoadRecords();
		}

		/// <summary>
		/// A RecordForm that saved sets RuntimeParams.Refresh; the list is then read again.
		/// </summary>
		private void ManageDB_Activated(object sender, System.EventArgs e)
		{
			if(RuntimeParams.Refresh)
			{
				LoadRecords();
				// The flag is cleared after the reload, so a later activation without a new save
				// does not read the database again.
				RuntimeParams.Refresh = false;
			}
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			if(this.lstRecords.SelectedItems.Count == 0)
				return;
			// LoadRecords adds one item per row in row order, so the item index picks the row: the
			// second item reads Rows[1].
			DataRow dr = DS.Tables[0].Rows[this.lstRecords.SelectedItems[0].Index];
			// Mode 1 makes RecordForm update the record whose name is passed first. Show is
			// non-modal, so the list stays as it is until this form is activated after the save.
			RecordForm rf = new RecordForm(dr["Name"].ToString(), dr["RegexString"].ToString(), dr["Description"].ToString(), dr["SampleText"].ToString(), 1);
			rf.Show();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(this.lstRecords.SelectedItems.Count == 0)
				return;
			// The record is deleted by the name in the first column, and the list is then reloaded
			// directly rather than through the Refresh flag.
			db.DeleteRecord(this.lstRecords.SelectedItems[0].Text);
			LoadRecords();
		}
	}
}
