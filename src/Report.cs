/*
 * Shows a list of message strings as rows of a one-column details list. The constructor copies the
 * caller's ArrayList, so the caller can clear or refill its own list without changing this window.
 * On load each entry becomes a row and the current time is added to the title. OK, Enter and Esc
 * all dispose the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace RegexTester
{
	/// <summary>
	/// Report 的摘要说明。
	/// </summary>
	public class Report : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ListView lstReport;
		private System.Windows.Forms.ColumnHeader colMsg;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
        
		private ArrayList lstMsg = new ArrayList();
		public Report(ArrayList msg)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Clone makes a shallow copy. The main form clears its message list on every Go, and
			// this report still keeps the lines it was given.
			this.lstMsg = (ArrayList)msg.Clone();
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
			this.btnOK = new System.Windows.Forms.Button();
			this.lstReport = new System.Windows.Forms.ListView();
			this.colMsg = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOK.Location = new System.Drawing.Point(201, 243);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "确定";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lstReport
			// 
			this.lstReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstReport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.colMsg});
			this.lstReport.FullRowSelect = true;
			this.lstReport.Location = new System.Drawing.Point(1, 0);
			this.lstReport.Name = "lstReport";
			this.lstReport.Size = new System.Drawing.Size(288, 232);
			this.lstReport.TabIndex = 2;
			this.lstReport.View = System.Windows.Forms.View.Details;
			// 
			// colMsg
			// 
			this.colMsg.Text = "Message";
			this.colMsg.Width = 263;
			// 
			// Report
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(290, 273);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lstReport,
																		  this.btnOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.Name = "Report";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "报告";
			this.Load += new System.EventHandler(this.Report_Load);
			this.ResumeLayout(false);

		}
		#endregion		

		private void Report_Load(object sender, System.EventArgs e)
		{
			for(int i=0;i<lstMsg.Count;i++)
			{
				// Each element is cast to string, so any element that is not a string throws here.
				this.lstReport.Items.Add((string)lstMsg[i]);
			}
			// The title gets the current time, e.g. "报告<...>", so several open reports can be told
			// apart.
			this.Text += "<" + System.DateTime.Now.ToString() + ">";
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Dispose();
		}
	}
}
