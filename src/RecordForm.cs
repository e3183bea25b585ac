/*
 * Edits the four fields of one pattern record and writes them to the database named by
 * Config.DBName when saved. The constructor fills the text boxes and remembers the mode and the
 * starting name. btnSave_Click adds or updates the record, sets RuntimeParams.Refresh so that an
 * open ManageDB reloads on its next activation, and then disposes the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace RegexTester
{
	/// <summary>
	/// RecordForm 的摘要说明。
	/// One saved pattern of the current database, new or existing.
	/// </summary>
	public class RecordForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtRegexString;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.TextBox txtSampleText;
		private System.Windows.Forms.Button btnSave;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// 0 makes a new record; any other value updates the record found by oldName.
		/// </summary>
		private int mode;
		/// <summary>
		/// The starting name is kept apart from txtName so that a rename still finds the stored
		/// record. Editing Date into Year passes Date as the old name and Year as the new one.
		/// </summary>
		private string oldName;

		public RecordForm(string name, string regexString, string description, string sampleText, int mode)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.txtName.Text = name;
			this.txtRegexString.Text = regexString;
			this.txtDescription.Text = description;
			this.txtSampleText.Text = sampleText;
			this.mode = mode;
			this.oldName = name;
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtRegexString = new System.Windows.Forms.TextBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtSampleText = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "名称:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "正则表达式:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "描述:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "原始文本:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(88, 13);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(296, 21);
			this.txtName.TabIndex = 1;
			this.txtName.Text = "";
			// 
			// txtRegexString
			// 
			this.txtRegexString.ForeColor = System.Drawing.Color.Blue;
			this.txtRegexString.Location = new System.Drawing.Point(88, 45);
			this.txtRegexString.Name = "txtRegexString";
			this.txtRegexString.Size = new System.Drawing.Size(296, 21);
			this.txtRegexString.TabIndex = 3;
			this.txtRegexString.Text = "";
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(88, 77);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(296, 21);
			this.txtDescription.TabIndex = 5;
			this.txtDescription.Text = "";
			// 
			// txtSampleText
			// 
			this.txtSampleText.Location = new System.Drawing.Point(88, 109);
			this.txtSampleText.Multiline = true;
			this.txtSampleText.Name = "txtSampleText";
			this.txtSampleText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtSampleText.Size = new System.Drawing.Size(296, 96);
			this.txtSampleText.TabIndex = 7;
			this.txtSampleText.Text = "";
			// 
			// btnSave
			// 
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Location = new System.Drawing.Point(309, 216);
			this.btnSave.Name = "btnSave";
			this.btnSave.TabIndex = 8;
			this.btnSave.Text = "保存";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// RecordForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(392, 249);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnSave,
																		  this.txtSampleText,
																		  this.txtDescription,
																		  this.txtRegexString,
																		  this.txtName,
																		  this.label4,
																		  this.label3,
																		  this.label2,
																		  this.label1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.Name = "RecordForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "正则表达式记录";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Writes the record to the current database and tells the other forms to reload.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The database is opened when the button is clicked, so the save goes to whichever
			// database Config.DBName names at that moment.
			DataBase db = new DataBase(Config.DBName);
			if(this.mode == 0)
			{
				db.AddRecord(this.txtName.Text, this.txtRegexString.Text, this.txtDescription.Text, this.txtSampleText.Text);
			}
			else
			{
				db.UpdateRecord(this.oldName, this.txtName.Text, this.txtRegexString.Text, this.txtDescription.Text, this.txtSampleText.Text);
			}
			// This must be set before Dispose; ManageDB reads it when it is next activated.
			RuntimeParams.Refresh = true;
			// Disposing closes the form, so each RecordForm saves at most once.
			this.Dispose();
		}
	}
}
