/*
 * Main window that runs a regular expression over sample text and lists the matches. The
 * constructor reads a database file name from the first line of config.ini in the startup folder
 * and opens it through DataBase. Go builds RegexOptions from the check boxes, finds named groups
 * in the pattern and writes each match's groups to the result list. It also collects timed
 * progress lines that open in a Report window. The picture button lists saved records from the
 * database in a menu: choosing one loads its pattern and sample text, and other items switch, add
 * to or maintain the database.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using System.IO;

namespace RegexTester
{
	/// <summary>
	/// frmRegexTester 的摘要说明。
	/// </summary>
	public class frmRegexTester : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnGo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ListBox lstResult;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkIgnoreCase;
		private System.Windows.Forms.ContextMenu popMeu;
		private System.Windows.Forms.MenuItem meuReset;
		private System.Windows.Forms.RichTextBox txtSourceText;
		private System.Windows.Forms.RichTextBox txtRegexString;
		private ArrayList lstMsg = new ArrayList();		
		private ContextMenu RegexMenu;
		private System.Windows.Forms.PictureBox btnSelectRegexString;		
		private int resetTarget = -1;
		private System.Windows.Forms.ImageList myImgLst;
		private System.ComponentModel.IContainer components;		
		private DataBase db;
		DataSet DS;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnAbout;
		private string Path;
		private RegexOptions Options;		
		private System.Windows.Forms.CheckBox chkCompiled;
		ArrayList grpList = new ArrayList();		
		private DateTime timeStart;

		public frmRegexTester()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			try
			{

				// If config.ini cannot be opened or read, only a message box shows, and
				// Config.DBName is not assigned here before it is used below.
				StreamReader sr = new StreamReader(Application.StartupPath+"\\config.ini");
				Config.DBName = sr.ReadLine();
				sr.Close();
			}
			catch
			{
				MessageBox.Show("打开配置文件失败","提示");				
			}
			Path = Config.DBName;
			db = new DataBase(Path);
			this.Text = "正则表达式测试器-"+Config.DBName + " (" + Path + ")";
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRegexTester));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnGo = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.lstResult = new System.Windows.Forms.ListBox();
			this.popMeu = new System.Windows.Forms.ContextMenu();
			this.meuReset = new System.Windows.Forms.MenuItem();
			this.chkIgnoreCase = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkCompiled = new System.Windows.Forms.CheckBox();
			this.txtSourceText = new System.Windows.Forms.RichTextBox();
			this.txtRegexString = new System.Windows.Forms.RichTextBox();
			this.RegexMenu = new System.Windows.Forms.ContextMenu();
			this.btnSelectRegexString = new System.Windows.Forms.PictureBox();
			this.myImgLst = new System.Windows.Forms.ImageList(this.components);
			this.btnExit = new System.Windows.Forms.Button();
			this.btnAbout = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.Blue;
			this.label1.Location = new System.Drawing.Point(24, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "正则表达式:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.ForeColor = System.Drawing.Color.Blue;
			this.label2.Location = new System.Drawing.Point(24, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "原始文本:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnGo
			// 
			this.btnGo.BackColor = System.Drawing.SystemColors.Control;
			this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGo.Location = new System.Drawing.Point(8, 352);
			this.btnGo.Name = "btnGo";
			this.btnGo.Size = new System.Drawing.Size(128, 24);
			this.btnGo.TabIndex = 4;
			this.btnGo.Text = "Go";
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label3.ForeColor = System.Drawing.Color.Blue;
			this.label3.Location = new System.Drawing.Point(24, 171);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "结果:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lstResult
			// 
			this.lstResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstResult.ContextMenu = this.popMeu;
			this.lstResult.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lstResult.Location = new System.Drawing.Point(152, 168);
			this.lstResult.Name = "lstResult";
			this.lstResult.ScrollAlwaysVisible = true;
			this.lstResult.Size = new System.Drawing.Size(424, 275);
			this.lstResult.TabIndex = 7;
			this.lstResult.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstResult_MouseUp);
			// 
			// popMeu
			// 
			this.popMeu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.meuReset});
			// 
			// meuReset
			// 
			this.meuReset.Index = 0;
			this.meuReset.Text = "清空";
			this.meuReset.Click += new System.EventHandler(this.meuReset_Click);
			// 
			// chkIgnoreCase
			// 
			this.chkIgnoreCase.Location = new System.Drawing.Point(16, 32);
			this.chkIgnoreCase.Name = "chkIgnoreCase";
			this.chkIgnoreCase.TabIndex = 8;
			this.chkIgnoreCase.Text = "不区分大小写";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chkCompiled,
																					this.chkIgnoreCase});
			this.groupBox1.Location = new System.Drawing.Point(9, 204);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(128, 108);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			// 
			// chkCompiled
			// 
			this.chkCompiled.Location = new System.Drawing.Point(16, 64);
			this.chkCompiled.Name = "chkCompiled";
			this.chkCompiled.TabIndex = 9;
			this.chkCompiled.Text = "编译表达式";
			// 
			// txtSourceText
			// 
			this.txtSourceText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSourceText.ContextMenu = this.popMeu;
			this.txtSourceText.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtSourceText.Location = new System.Drawing.Point(152, 56);
			this.txtSourceText.Name = "txtSourceText";
			this.txtSourceText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.txtSourceText.Size = new System.Drawing.Size(424, 96);
			this.txtSourceText.TabIndex = 11;
			this.txtSourceText.Text = "";
			this.txtSourceText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtSourceText_MouseUp);
			// 
			// txtRegexString
			// 
			this.txtRegexString.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRegexString.ContextMenu = this.popMeu;
			this.txtRegexString.DetectUrls = false;
			this.txtRegexString.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.txtRegexString.ForeColor = System.Drawing.Color.Blue;
			this.txtRegexString.Location = new System.Drawing.Point(152, 14);
			this.txtRegexString.Multiline = false;
			this.txtRegexString.Name = "txtRegexString";
			this.txtRegexString.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.txtRegexString.Size = new System.Drawing.Size(392, 24);
			this.txtRegexString.TabIndex = 10;
			this.txtRegexString.Text = "";
			this.txtRegexString.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRegexString_MouseUp);
			// 
			// btnSelectRegexString
			// 
			this.btnSelectRegexString.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSelectRegexString.Location = new System.Drawing.Point(553, 14);
			this.btnSelectRegexString.Name = "btnSelectRegexString";
			this.btnSelectRegexString.Size = new System.Drawing.Size(24, 24);
			this.btnSelectRegexString.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.btnSelectRegexString.TabIndex = 12;
			this.btnSelectRegexString.TabStop = false;
			this.btnSelectRegexString.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSelectRegexString_MouseUp);
			this.btnSelectRegexString.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSelectRegexString_MouseDown);
			// 
			// myImgLst
			// 
			this.myImgLst.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.myImgLst.ImageSize = new System.Drawing.Size(24, 24);
			this.myImgLst.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("myImgLst.ImageStream")));
			this.myImgLst.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.SystemColors.Control;
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExit.Location = new System.Drawing.Point(80, 392);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(56, 24);
			this.btnExit.TabIndex = 13;
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnAbout
			// 
			this.btnAbout.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.btnAbout.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAbout.Location = new System.Drawing.Point(8, 392);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(56, 24);
			this.btnAbout.TabIndex = 14;
			this.btnAbout.Text = "About";
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// frmRegexTester
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(586, 461);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnAbout,
																		  this.btnExit,
																		  this.btnSelectRegexString,
																		  this.txtSourceText,
																		  this.txtRegexString,
																		  this.groupBox1,
																		  this.lstResult,
																		  this.label3,
																		  this.label2,
																		  this.label1,
																		  this.btnGo});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmRegexTester";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "正则表达式测试器";
			this.Load += new System.EventHandler(this.frmRegexTester_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new frmRegexTester());
		}

		private void btnGo_Click(object sender, System.EventArgs e)
		{
			lstMsg.Clear();
			timeStart = System.DateTime.Now;
			// Options is cleared on every click because GetOptions only ORs flags in; without the
			// reset, a box unchecked since the last run would still apply.
			Options = System.Text.RegularExpressions.RegexOptions.None;
			lstResult.Items.Clear();
			try
			{
				GetOptions();
				//检查捕获组名称
				Regex rgGroup = new Regex(@"\?<(?<group>[\w]+)>");
				MatchCollection matches = rgGroup.Matches(this.txtRegexString.Text);
				Msg("开始分析正则表达式",false,false);
				grpList.Clear();
				foreach (Match match in matches)
				{
					grpList.Add(match.Groups["group"].Value);
					Msg("组名:" + match.Groups["group"].Value,true,false);
				}
				Msg("-------------------------------",false,false);
				//查找匹配
				Regex rgx = new Regex(this.txtRegexString.Text,Options);
				Msg("初始化正则表达式",true,false);
				MatchCollection matches2 = rgx.Matches(this.txtSourceText.Text);
				Msg("完成匹配检索,检索到" + matches2.Count.ToString() + "个结果",true,false);
				foreach (Match match in matches2)
				{
					lstResult.Items.Add("结果:");
					lstResult.Items.Add("-------------------------------");
					// Without named groups every group is listed, including group 0, the whole
					// match. For (a)(b) on "ab" that gives group 0 "ab" at 0, group 1 "a" at 0 and
					// group 2 "b" at 1. With named groups only those are listed.
					if(grpList.Count == 0)
					{	
						for(int i = 0;i<match.Groups.Count;i++)
						{
							lstResult.Items.Add("位置 " + match.Groups[i].Index.ToString() +  " : " + "\r" + match.Groups[i].Value);
						}
					}
					else if(grpList.Count > 0)
					{
						for(int i = 0; i < grpList.Count; i++)
						{
							// A named group that took no part in the match reports index 0 and an
							// empty value. A name that appears twice in the pattern is listed
							// twice.
							lstResult.Items.Add("组 " + grpList[i] + "(位置" + match.Groups[grpList[i].ToString()].Index.ToString() + ") : " + "\r" + match.Groups[grpList[i].ToString()].Value); 
						}
					}
					lstResult.Items.Add("-------------------------------");
				}
			}
			catch(Exception newEx)
			{
				MessageBox.Show(newEx.Message);
				
			}
			// This runs after the catch as well, so a report window opens after every Go,
			// including failed ones.
			Msg("完成",false,true);
			
			
		}
		private bool SetOptions(System.Text.RegularExpressions.RegexOptions Op)
		{
			// ORing the same flag twice leaves Options unchanged.
			Options = Options | Op;
			return true;

		}
		private void GetOptions()
		{
			if(this.chkIgnoreCase.Checked )
			{
				if( !SetOptions(System.Text.RegularExpressions.RegexOptions.IgnoreCase))
				{
					MessageBox.Show("不区分大小写属性失败","提示");
				}
			}
			if(this.chkCompiled.Checked)
			{
				if(!SetOptions(System.Text.RegularExpressions.RegexOptions.Compiled))
				{
					MessageBox.Show("正则表达式编译失败","提示");			
				}
			}
			

		}
		/// <summary>
		/// Appends one report line and resets the clock, so each time shown is the gap since the
		/// previous Msg, not since Go. For example, calls 5 ms and 12 ms apart show 5 and 12. When
		/// showReport is true, the collected lines open in a new Report window.
		/// </summary>
		private bool Msg(string msg,bool showTime,bool showReport)
		{
			TimeSpan ts = System.DateTime.Now - timeStart;
			if(showTime)
				lstMsg.Add("用去" + ((long)ts.TotalMilliseconds).ToString() + "毫秒:" + msg + "\n\r");
			else
				lstMsg.Add(msg + "\n\r");
			timeStart = System.DateTime.Now;
			if(showReport)
				new Report(lstMsg).Show();
			return true;
		}

		private void txtRegexString_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == MouseButtons.Right)
			{
				// resetTarget remembers which control was right-clicked last: 0 is the pattern
				// box, 1 the sample text and 2 the result list. The shared "清空" menu then clears
				// that one, and the starting value -1 clears nothing.
				resetTarget = 0;
			}
		}

		private void txtSourceText_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == MouseButtons.Right)
			{
				resetTarget = 1;
			}
		}

		private void lstResult_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( e.Button == MouseButtons.Right)
			{
				resetTarget = 2;
			}
		}

		private void meuReset_Click(object sender, System.EventArgs e)
		{
			switch(resetTarget)
			{
				case 0:this.txtRegexString.Text = "";break;
				case 1:this.txtSourceText.Text = "";break;
				case 2:this.lstResult.Items.Clear();break;
                
			}
		}
		/// <summary>
		/// The menu is rebuilt on each use. It holds three command items, then a separator, then
		/// one item per database row. Every item goes to RegexMenuItem_Click, which dispatches on
		/// the item text, so a record whose Name equals a command's text runs that command instead
		/// of loading the record.
		/// </summary>
		private void CreateRegexMenu(DataSet DS)
		{	
			this.RegexMenu.MenuItems.Clear();
			//加入"选择数据库"菜单项
			MenuItem newMeu = new MenuItem("<-选择数据库->");
			this.RegexMenu.MenuItems.Add(newMeu);
			newMeu.Click += new System.EventHandler(this.RegexMenuItem_Click);
			//加入"添加到数据库"
			MenuItem newMeu2 = new MenuItem("添加到数据库");
			this.RegexMenu.MenuItems.Add(newMeu2);
			newMeu2.Click += new System.EventHandler(this.RegexMenuItem_Click);
			//加入"数据库维护"
			MenuItem newMeu3 = new MenuItem("维护数据库");
			this.RegexMenu.MenuItems.Add(newMeu3);
			newMeu3.Click += new System.EventHandler(this.RegexMenuItem_Click);

			this.RegexMenu.MenuItems.Add(new MenuItem("-"));

			foreach(DataRow dr in DS.Tables[0].Rows)
			{
				MenuItem newestMeu = new MenuItem(dr["Name"].ToString());
				newestMeu.Click += new System.EventHandler(this.RegexMenuItem_Click);
				// Inserting at index Count appends, so records keep the row order of the DataSet.
				this.RegexMenu.MenuItems.Add(this.RegexMenu.MenuItems.Count,newestMeu); 
				
			}
		}

		private void btnSelectRegexString_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The picture shows image 1 while the button is held and image 0 again on release. A
			// right-button release only restores the image.
			this.btnSelectRegexString.Image = this.myImgLst.Images[0];
			if(e.Button==System.Windows.Forms.MouseButtons.Right)
				return;
			else
			{
				DS = db.ReadRecords();
				// When the records cannot be read, the default database name is written to
				// config.ini and opened instead, and no menu is shown this time.
				if(DS == null)
				{
					MessageBox.Show("无法读取当前数据库,请检查数据库是否正确.系统将还原到初始数据库","提示");
					Config.DBName = "RegexDB.mdb";
					StreamWriter sw = new StreamWriter(Application.StartupPath+"\\config.ini",false);
					sw.WriteLine(Config.DBName);
					sw.Close();
					db.ChangeDB(Config.DBName);
					this.Text = "正则表达式测试器-" + Config.DBName;
					return;
				}
				CreateRegexMenu(DS);
				RegexMenu.Show(this.btnSelectRegexString,new Point(e.X,e.Y));
			}
		}

		private void RegexMenuItem_Click(object sender, System.EventArgs e)
		{
			switch (((MenuItem)sender).Text)
			{
				case "<-选择数据库->":
					OpenFileDialog fileOpen = new OpenFileDialog();
					fileOpen.AddExtension = true;
					fileOpen.DefaultExt = "数据库文件 (*.mdb)|*.mdb";
					fileOpen.Filter = "数据库文件 (*.mdb)|*.mdb";
					fileOpen.Multiselect = false;
					fileOpen.FilterIndex = 1;
					if(fileOpen.ShowDialog()==DialogResult.OK)
					{
						// The chosen path is also written to config.ini, so the next start opens
						// the same database.
						db.ChangeDB(fileOpen.FileName);											
						StreamWriter sw = new StreamWriter(Application.StartupPath+"\\config.ini",false);
						sw.WriteLine(fileOpen.FileName);
						sw.Close();
						Config.DBName = fileOpen.FileName;
						this.Text = "正则表达式测试器-" + Config.DBName;
					}
					break;
				case "添加到数据库":
					RecordForm rf = new RecordForm("未命名",this.txtRegexString.Text,"",this.txtSourceText.Text,0);
					rf.Show();
					break;
				case "维护数据库":
					ManageDB md = new ManageDB();
					md.Show();
					break;
				default: LoadRecord(((MenuItem)sender).Text);
					break;
			}
			
		}
		private void LoadRecord(string RegexName)
		{
			// Only the first returned row is used, and with no matching row Rows[0] throws.
			DataSet mDS = db.ReadRecord(RegexName);
			this.txtRegexString.Text = mDS.Tables[0].Rows[0]["RegexString"].ToString();
			this.txtSourceText.Text = mDS.Tables[0].Rows[0]["SampleText"].ToString();
		}

		private void frmRegexTester_Load(object sender, System.EventArgs e)
		{
			this.btnSelectRegexString.Image = this.myImgLst.Images[0];
		}

		private void btnSelectRegexString_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.btnSelectRegexString.Image = this.myImgLst.Images[1];
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Disposing the main form closes it, which ends Application.Run in Main and the
			// program.
			this.Dispose();
		}

		private void btnAbout_Click(object sender, System.EventArgs e)
		{
			About ab = new About();
			ab.ShowDialog();
		}
	}
}
