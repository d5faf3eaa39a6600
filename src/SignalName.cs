/*
 * Shows a dialog listing the signal names found between "[SigData]" and "[SigDataEnd]" in the file
 * at controls1.path, and writes an address derived from the chosen entry into the caller's
 * EditAddress box. The constructor saves the current address, then ControlInitialize fills the
 * list and preselects the entry matching that address. Every selection change, whether from a
 * click, a search or that preselection, rewrites EditAddress at once through
 * lb_SelectedIndexChange. OK re-applies the selection and closes; Cancel puts the saved address
 * back. SearchIdentifer serves both the preselection and the search box, and ReferenceSizeChange
 * moves the controls by the size change since the previous resize.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using BradeVel;

namespace BradeVel.Drivers.LORBEDEX_RKCS
{
	/// <summary>
	/// SignalName の概要の説明です。
	/// </summary>
	public class SignalName : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lbSignalName;
		/// <summary>
		/// Address text as it was when the dialog opened, put back by Cancel.
		/// </summary>
		private String oldstrAddress;
		public System.Resources.ResourceManager m_resxString;
		/// <summary>
		/// Set only after a successful load, so the first Paint scrolls the list to the preselected
		/// entry once.
		/// </summary>
		private bool bRePaint = false;          //再描画を行うか
		/// <summary>
		/// Length of the name prefix that groups list lines: 2, or 3 for SRZ_Z_COM. It is set in
		/// ControlInitialize and then read by the selection and search code.
		/// </summary>
		private ushort usDevNum;			//先頭文字数

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox tbSearch;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Button btSelect;
		private System.Windows.Forms.Button btCancle;
		/// <summary>
		/// The instance created here is replaced by the one passed to the constructor.
		/// </summary>
		private DeviceControl controls1 = new DeviceControl();
		private int iWindowWidth;       //ウィンドウ幅
		/// <summary>
		/// Holds the form's Height as of the last resize, not a list position, so
		/// ReferenceSizeChange can move controls by the difference.
		/// </summary>
		private int iWindowHeight;      //リストボックスの最下位置
		/// <summary>
		/// Gap between the list's bottom edge and the top of btSelect, kept as a minimum while
		/// resizing.
		/// </summary>
		private int iFixedDistance;     //固定距離

		/// <summary>
		/// Values are compared with controls1.Model after a ushort cast, so each number must match
		/// what Model holds for that controller.
		/// </summary>
		enum Controller_Model{
			REX_F9000 = 0,
			REX_F = 1,
			REX_D = 2,
			REX_G9 = 3,
			REX_P300 = 4,
			REX_P250 = 5,
			REX_AD = 6,
			REX_PG = 7,
			HA = 8,
			CB = 9,
			SA = 10,
			MA = 11,
			AE = 12,
			SRV = 13,
			SRX = 14,
			SR_Mini_HG_A_B = 15,
			SR_Mini_HG_J = 16,
			FB = 17,
			LE = 18,
			SRZ_Z_TIO = 19,
			SRZ_Z_DIO = 20,
			SRZ_Z_CT = 21,
			SRZ_Z_COM = 22,
		};

		public SignalName(DeviceControl ctr)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			controls1 = ctr;
			// Must run before ControlInitialize, because the preselection there already overwrites
			// EditAddress.Text.
			oldstrAddress = controls1.EditAddress.Text;     //キャンセル処理用に設定値を保存する
			// Supplies the SearchNone, TitleInfo, WarnInput and TitleWarn strings for the search
			// messages.
			m_resxString = new System.Resources.ResourceManager("BradeVel.Drivers.LORBEDEX_RKCS.String", System.Reflection.Assembly.GetExecutingAssembly());
			ControlInitialize();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SignalName));
			this.lbSignalName = new System.Windows.Forms.ListBox();
			this.tbSearch = new System.Windows.Forms.TextBox();
			this.btSearch = new System.Windows.Forms.Button();
			this.btSelect = new System.Windows.Forms.Button();
			this.btCancle = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbSignalName
			// 
			this.lbSignalName.AccessibleDescription = resources.GetString("lbSignalName.AccessibleDescription");
			this.lbSignalName.AccessibleName = resources.GetString("lbSignalName.AccessibleName");
			this.lbSignalName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSignalName.Anchor")));
			this.lbSignalName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lbSignalName.BackgroundImage")));
			this.lbSignalName.ColumnWidth = ((int)(resources.GetObject("lbSignalName.ColumnWidth")));
			this.lbSignalName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSignalName.Dock")));
			this.lbSignalName.Enabled = ((bool)(resources.GetObject("lbSignalName.Enabled")));
			this.lbSignalName.Font = ((System.Drawing.Font)(resources.GetObject("lbSignalName.Font")));
			this.lbSignalName.HorizontalExtent = ((int)(resources.GetObject("lbSignalName.HorizontalExtent")));
			this.lbSignalName.HorizontalScrollbar = ((bool)(resources.GetObject("lbSignalName.HorizontalScrollbar")));
			this.lbSignalName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSignalName.ImeMode")));
			this.lbSignalName.IntegralHeight = ((bool)(resources.GetObject("lbSignalName.IntegralHeight")));
			this.lbSignalName.ItemHeight = ((int)(resources.GetObject("lbSignalName.ItemHeight")));
			this.lbSignalName.Location = ((System.Drawing.Point)(resources.GetObject("lbSignalName.Location")));
			this.lbSignalName.Name = "lbSignalName";
			this.lbSignalName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSignalName.RightToLeft")));
			this.lbSignalName.ScrollAlwaysVisible = ((bool)(resources.GetObject("lbSignalName.ScrollAlwaysVisible")));
			this.lbSignalName.Size = ((System.Drawing.Size)(resources.GetObject("lbSignalName.Size")));
			this.lbSignalName.TabIndex = ((int)(resources.GetObject("lbSignalName.TabIndex")));
			this.lbSignalName.Visible = ((bool)(resources.GetObject("lbSignalName.Visible")));
			this.lbSignalName.DoubleClick += new System.EventHandler(this.lb_DoubleClick);
			this.lbSignalName.SelectedIndexChanged += new System.EventHandler(this.lb_SelectedIndexChange);
			// 
			// tbSearch
			// 
			this.tbSearch.AccessibleDescription = resources.GetString("tbSearch.AccessibleDescription");
			this.tbSearch.AccessibleName = resources.GetString("tbSearch.AccessibleName");
			this.tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbSearch.Anchor")));
			this.tbSearch.AutoSize = ((bool)(resources.GetObject("tbSearch.AutoSize")));
			this.tbSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbSearch.BackgroundImage")));
			this.tbSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbSearch.Dock")));
			this.tbSearch.Enabled = ((bool)(resources.GetObject("tbSearch.Enabled")));
			this.tbSearch.Font = ((System.Drawing.Font)(resources.GetObject("tbSearch.Font")));
			this.tbSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbSearch.ImeMode")));
			this.tbSearch.Location = ((System.Drawing.Point)(resources.GetObject("tbSearch.Location")));
			this.tbSearch.MaxLength = ((int)(resources.GetObject("tbSearch.MaxLength")));
			this.tbSearch.Multiline = ((bool)(resources.GetObject("tbSearch.Multiline")));
			this.tbSearch.Name = "tbSearch";
			this.tbSearch.PasswordChar = ((char)(resources.GetObject("tbSearch.PasswordChar")));
			this.tbSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbSearch.RightToLeft")));
			this.tbSearch.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbSearch.ScrollBars")));
			this.tbSearch.Size = ((System.Drawing.Size)(resources.GetObject("tbSearch.Size")));
			this.tbSearch.TabIndex = ((int)(resources.GetObject("tbSearch.TabIndex")));
			this.tbSearch.Text = resources.GetString("tbSearch.Text");
			this.tbSearch.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbSearch.TextAlign")));
			this.tbSearch.Visible = ((bool)(resources.GetObject("tbSearch.Visible")));
			this.tbSearch.WordWrap = ((bool)(resources.GetObject("tbSearch.WordWrap")));
			this.tbSearch.KeyDown += new KeyEventHandler(this.tbSearch_KeyDown);
			this.tbSearch.Leave += new System.EventHandler(this.tbSearch_Leave);
			this.tbSearch.Enter += new System.EventHandler(this.tbSearch_Enter);
			// 
			// btSearch
			// 
			this.btSearch.AccessibleDescription = resources.GetString("btSearch.AccessibleDescription");
			this.btSearch.AccessibleName = resources.GetString("btSearch.AccessibleName");
			this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btSearch.Anchor")));
			this.btSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSearch.BackgroundImage")));
			this.btSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btSearch.Dock")));
			this.btSearch.Enabled = ((bool)(resources.GetObject("btSearch.Enabled")));
			this.btSearch.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btSearch.FlatStyle")));
			this.btSearch.Font = ((System.Drawing.Font)(resources.GetObject("btSearch.Font")));
			this.btSearch.Image = ((System.Drawing.Image)(resources.GetObject("btSearch.Image")));
			this.btSearch.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSearch.ImageAlign")));
			this.btSearch.ImageIndex = ((int)(resources.GetObject("btSearch.ImageIndex")));
			this.btSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btSearch.ImeMode")));
			this.btSearch.Location = ((System.Drawing.Point)(resources.GetObject("btSearch.Location")));
			this.btSearch.Name = "btSearch";
			this.btSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btSearch.RightToLeft")));
			this.btSearch.Size = ((System.Drawing.Size)(resources.GetObject("btSearch.Size")));
			this.btSearch.TabIndex = ((int)(resources.GetObject("btSearch.TabIndex")));
			this.btSearch.Text = resources.GetString("btSearch.Text");
			this.btSearch.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSearch.TextAlign")));
			this.btSearch.Visible = ((bool)(resources.GetObject("btSearch.Visible")));
			this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
			// 
			// btSelect
			// 
			this.btSelect.AccessibleDescription = resources.GetString("btSelect.AccessibleDescription");
			this.btSelect.AccessibleName = resources.GetString("btSelect.AccessibleName");
			this.btSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btSelect.Anchor")));
			this.btSelect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btSelect.BackgroundImage")));
			this.btSelect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btSelect.Dock")));
			this.btSelect.Enabled = ((bool)(resources.GetObject("btSelect.Enabled")));
			this.btSelect.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btSelect.FlatStyle")));
			this.btSelect.Font = ((System.Drawing.Font)(resources.GetObject("btSelect.Font")));
			this.btSelect.Image = ((System.Drawing.Image)(resources.GetObject("btSelect.Image")));
			this.btSelect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSelect.ImageAlign")));
			this.btSelect.ImageIndex = ((int)(resources.GetObject("btSelect.ImageIndex")));
			this.btSelect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btSelect.ImeMode")));
			this.btSelect.Location = ((System.Drawing.Point)(resources.GetObject("btSelect.Location")));
			this.btSelect.Name = "btSelect";
			this.btSelect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btSelect.RightToLeft")));
			this.btSelect.Size = ((System.Drawing.Size)(resources.GetObject("btSelect.Size")));
			this.btSelect.TabIndex = ((int)(resources.GetObject("btSelect.TabIndex")));
			this.btSelect.Text = resources.GetString("btSelect.Text");
			this.btSelect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btSelect.TextAlign")));
			this.btSelect.Visible = ((bool)(resources.GetObject("btSelect.Visible")));
			this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
			// 
			// btCancle
			// 
			this.btCancle.AccessibleDescription = resources.GetString("btCancle.AccessibleDescription");
			this.btCancle.AccessibleName = resources.GetString("btCancle.AccessibleName");
			this.btCancle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btCancle.Anchor")));
			this.btCancle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancle.BackgroundImage")));
			this.btCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btCancle.Dock")));
			this.btCancle.Enabled = ((bool)(resources.GetObject("btCancle.Enabled")));
			this.btCancle.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btCancle.FlatStyle")));
			this.btCancle.Font = ((System.Drawing.Font)(resources.GetObject("btCancle.Font")));
			this.btCancle.Image = ((System.Drawing.Image)(resources.GetObject("btCancle.Image")));
			this.btCancle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancle.ImageAlign")));
			this.btCancle.ImageIndex = ((int)(resources.GetObject("btCancle.ImageIndex")));
			this.btCancle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btCancle.ImeMode")));
			this.btCancle.Location = ((System.Drawing.Point)(resources.GetObject("btCancle.Location")));
			this.btCancle.Name = "btCancle";
			this.btCancle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btCancle.RightToLeft")));
			this.btCancle.Size = ((System.Drawing.Size)(resources.GetObject("btCancle.Size")));
			this.btCancle.TabIndex = ((int)(resources.GetObject("btCancle.TabIndex")));
			this.btCancle.Text = resources.GetString("btCancle.Text");
			this.btCancle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancle.TextAlign")));
			this.btCancle.Visible = ((bool)(resources.GetObject("btCancle.Visible")));
			this.btCancle.Click += new System.EventHandler(this.btCancle_Click);
			// 
			// SignalName
			// 
			this.AcceptButton = this.btSelect;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScale = false;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btCancle;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.btCancle);
			this.Controls.Add(this.btSelect);
			this.Controls.Add(this.btSearch);
			this.Controls.Add(this.tbSearch);
			this.Controls.Add(this.lbSignalName);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "SignalName";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.SizeChanged += new System.EventHandler(this.ReferenceSizeChange);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.lbSignalName_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Items are added without clearing the list first, so a second call would append every
		/// name again.
		/// </summary>
		public void ControlInitialize()	//主にlbSignalNameなどコントロールの初期化を行う
		{
			//リサイズ対応
			iWindowWidth = this.Width;
			iWindowHeight = this.Height;
			Point pt = lbSignalName.Location;
			Point pt2 = btSelect.Location;
			// Example: list at Y=10, 200 high, and btSelect at Y=220 give a gap of 10.
			iFixedDistance = pt2.Y - pt.Y - lbSignalName.Height;        //固定距離

			// Any exception while loading is swallowed, so the list keeps whatever was added
			// before it; the file is closed all the same.
			StreamReader sr = null;
			try
			{
				File.Exists(controls1.path);
	
				sr = File.OpenText(controls1.path);        //保存用ファイルを開く

				string strTemp;
				string strLine;
				int iIndex,i,j;
				string strDevName=null;			//重複している記号名の有無チェック用
				bool bExistFlag = false;		//ビット番号の重複チェック用

				// Must be set before any selection, since the selection handler and
				// SearchIdentifer slice items with it.
				usDevNum = 2;
				if (controls1.Model == (ushort)Controller_Model.SRZ_Z_COM)
					usDevNum = 3;

				// Skips every line up to and including the start marker. Without the marker,
				// reading hits the end of the file, and the null line then fails in the loop
				// below, ending in the catch.
				while ((strLine = sr.ReadLine()) != null && strLine != @"[SigData]")   //信号データの開始行を検索
				{
				}

				while ((strTemp = sr.ReadLine()) != @"[SigDataEnd]") 		//信号名を一行づつ読み出し
				{
					j = 0;          //文字列の場所
					// For each tab, appends (9 - gap mod 9) pairs of spaces to the end of the
					// line, where gap counts the characters since the previous tab; the tab itself
					// stays in the text. Example: a tab at index 5 with j=0 adds 4 pairs.
					while((iIndex = strTemp.IndexOf("\t",j)) >= 0)      //\tを全てスペースに置換
					{
						for(i=(9 - ((iIndex - j) % 9));i>0;i--)
							strTemp += "  ";
						j = iIndex+1;
					}

					if (controls1.BitFlag == false)                     //ビ　ット仕様でない場合
					{
						// Consecutive lines sharing the same first usDevNum characters are
						// collapsed, and only the first of them is listed.
						if (strTemp.Substring(0, usDevNum) != strDevName)	//重複している記号名がなければ
						{
							lbSignalName.Items.Add(strTemp);		//リストボックスに名称を追加
							strDevName = strTemp.Substring(0, usDevNum);	//重複記号名の設定
						}
					}
					else
					{
						// strDevName holds the previous line. A line sharing its prefix is listed
						// itself, while a held line is listed only when no line after it shared
						// its prefix. Example: "AA.0", "AA.1", "BB" lists "AA.1", then "BB" at the
						// end.
						if (strDevName == null)                         //初期化
							strDevName = strTemp;
						else if ((strDevName.Length >= usDevNum) && (strTemp.Length >= usDevNum)
						  && (strDevName.Substring(0, usDevNum) == strTemp.Substring(0, usDevNum)))     //重複している場合
						{
							lbSignalName.Items.Add(strTemp);
							bExistFlag = true;                          //ビット番号重複チェックフラグON
						}
						else
						{
							if (bExistFlag == false)             //重複しているビット番号がない場合は先頭文字で表示
								lbSignalName.Items.Add(strDevName);
							strDevName = strTemp;               //重複チェック設定
							bExistFlag = false;                 //重複フラグOFF
						}
					}
				}
				// Lists the last held line when nothing after it shared its prefix.
				if (controls1.BitFlag && bExistFlag == false)    //重複していないビット番号を表示
					lbSignalName.Items.Add(strDevName);

				sr.Close();

				string strAddr = controls1.EditAddress.Text;                //信号名称を取得
				// A match selects that entry; otherwise the first entry is selected. Either way
				// the selection handler rewrites EditAddress.
				if (SearchIdentifer(strAddr, true) == false)                    //入力された信号名称のみの初期化をする
					lbSignalName.SelectedIndex=0;

				bRePaint = true;
			}
			catch
			{
				if (sr != null)
					sr.Close();
			}
		}

		private void lb_SelectedIndexChange(object sender, System.EventArgs e)
		{            
			// With nothing selected, as in an empty list after a failed load, the address stays.
			if (lbSignalName.SelectedItem == null)
				return;
			// The address is cut from fixed leading positions of the item text.
			string strTemp = lbSignalName.SelectedItem.ToString();          //リストボックスの選択文字列を取得
			string str;

			if (controls1.BitFlag)          //ビット仕様の場合
			{
				// A dot right after the prefix marks a bit line, whose address is copied with its
				// bit digits. Example: "AB.01 name" gives "AB.01" for the five-character models.
				if (strTemp.Substring(usDevNum, 1) == ".")		//ビット番号
				{
					switch (controls1.Model)
					{
						case (ushort)Controller_Model.REX_F9000:        //REX-F9000
						case (ushort)Controller_Model.REX_G9:           //REX-G9
						case (ushort)Controller_Model.REX_P300:         //REX-P300
						case (ushort)Controller_Model.HA:               //HA
						case (ushort)Controller_Model.SRV:              //SRV
						case (ushort)Controller_Model.SRX:              //SRX Series
						case (ushort)Controller_Model.FB:               //FB
						case (ushort)Controller_Model.SRZ_Z_TIO:        //SRZ/Z TIO(Slot1)
						case (ushort)Controller_Model.SRZ_Z_DIO:        //SRZ/Z DIO(Slot1)
						case (ushort)Controller_Model.SRZ_Z_CT:         //SRZ/Z CT(Slot1)
							str = strTemp.Substring(0,5);
							break;
						case (ushort)Controller_Model.SRZ_Z_COM:        //SRZ/Z COM(Slot1)
							str = strTemp.Substring(0,6);
							break;
						default:                                        //その他
							str = strTemp.Substring(0, 4);          //文字抽出
							break;
					}
				}
				else
				{
					// A word line gets a zero bit suffix appended to its prefix. Example: "AB
					// name" gives "AB.00", or "AB.0" for the default models.
					switch (controls1.Model)
					{
						case (ushort)Controller_Model.REX_F9000:    //REX-F9000
						case (ushort)Controller_Model.REX_G9:       //REX-G9
						case (ushort)Controller_Model.REX_P300:     //REX-P300
						case (ushort)Controller_Model.HA:           //HA
						case (ushort)Controller_Model.SRV:          //SRV
						case (ushort)Controller_Model.SRX:          //SRX Series
						case (ushort)Controller_Model.FB:           //FB
						case (ushort)Controller_Model.SRZ_Z_TIO:    //SRZ/Z TIO(Slot1)
						case (ushort)Controller_Model.SRZ_Z_DIO:    //SRZ/Z DIO(Slot1)
						case (ushort)Controller_Model.SRZ_Z_CT:     //SRZ/Z CT(Slot1)
							str = strTemp.Substring(0, 2) + ".00";   //セルを初期化
							break;
						case (ushort)Controller_Model.SRZ_Z_COM:    //SRZ/Z COM(Slot1)
							str = strTemp.Substring(0,3) + ".00";
							break;
						default:
							str = strTemp.Substring(0, 2) + ".0";   //セルを初期化
							break;
					}
				}
			}
			else                //ビット仕様でない場合
			{
				if(controls1.Model == (ushort)Controller_Model.SRZ_Z_COM)
					str = strTemp.Substring(0, 3);      //文字抽出
				else
					str = strTemp.Substring(0, 2);      //文字抽出

			}
			controls1.EditAddress.Text = str;              //文字列設定
			controls1.Invalidate();
			controls1.Update();          //文字列設定
		}

		//ＯＫボタン
		private void btSelect_Click(object sender, System.EventArgs e)
		{
			// Re-applying the selection writes the address even if no change event fired.
			lb_SelectedIndexChange(sender, e);		//リストボックスの項目選択動作と同じ為
			this.Close();
		}

		//名称検索ボタン
		private void btSearch_Click(object sender, System.EventArgs e)
		{
			if (tbSearch.Text.Length != 0)
			{
				// The search starts after the current selection, so pressing it again moves on to
				// the next match.
				bool bRet = SearchIdentifer(tbSearch.Text,false);
				if (bRet == false)      //該当ビットが見つからなかったとき
				{
					MessageBox.Show(this, this.m_resxString.GetString("SearchNone"),
									this.m_resxString.GetString("TitleInfo"),
									MessageBoxButtons.OK,
									MessageBoxIcon.Information);
				}
			}
			else
			{
				MessageBox.Show(this, this.m_resxString.GetString("WarnInput"),
								this.m_resxString.GetString("TitleWarn"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning);
			}
		}

		//キャンセルボタン
		private void btCancle_Click(object sender, System.EventArgs e)
		{
			// Undoes every address change made by selections while the dialog was open.
			controls1.EditAddress.Text = oldstrAddress;         //キャンセル処理
			controls1.Invalidate();
			controls1.Update();
			this.Close();

		}

		//検索窓でのキー押下
		private void tbSearch_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)           //ＯＫボタンのクリック動作と一緒にする
				btSearch_Click(sender,e);
		}

		//ダブルクリック時の処理
		private void lb_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				Point pt = lbSignalName.PointToClient(System.Windows.Forms.Control.MousePosition);
				// Confirms only when the double-click lands on an item, not on empty space below
				// the last one.
				if (lbSignalName.IndexFromPoint(pt) != ListBox.NoMatches)       //選択している場合
					btSelect_Click(sender,e);                               //ＯＫクリック時と一緒
			}
			catch
			{
			}
		}

		//入力された信号名称の検索
		//	引数
		//				strIdentifer	信号名称
		//				bInit			true：初期化時		false：通常
		private bool SearchIdentifer(string strKeyWord, bool bInit)
		{
			string str;
			int cntMain = 0;							//リストボックス回数測定用
			int iRetIndex = -1;							//返却用リストボックスインデックス
			// In a normal search the scan starts after the current item; at initialisation it
			// starts at index 0.
			if (bInit == false)							//初期化で無い場合
				iRetIndex = lbSignalName.SelectedIndex;	//現在位置取得
			int cpn = 0;	//記号名称のみの場合の指定アドレス行
			int idxOther = 0;	//記号名称のみの場合
			bool bFlgAdr = false;	//記号名称のみの場合bFalg=true
			
			int bitCntFlg = 0;	//記号名称のみの場合のリストボックスからはみ出す行数
			bool bFlgCpt = false;	//記号名称のみの場合への変換判断用
			
			// When the conversion below succeeds, strBit holds a canonical form of the keyword
			// used for a second, looser match.
			string strBit = strKeyWord;
			byte[] numdata = null;

			//Ox0000 → WR00 変換
			if(controls1.BitFlag && controls1.API != null)
			{
				switch(controls1.Model)
				{
					//スロット指定が無い場合は先頭に付加する
					case (ushort)Controller_Model.SR_Mini_HG_A_B:
					case (ushort)Controller_Model.SR_Mini_HG_J:
					case (ushort)Controller_Model.SRZ_Z_DIO:
					case (ushort)Controller_Model.SRZ_Z_CT:
					case (ushort)Controller_Model.SRZ_Z_COM:
					case (ushort)Controller_Model.SRZ_Z_TIO:
						// Example: "AB.01" becomes "01/AB.01" before conversion.
						if(!strBit.Contains("/")){
							strBit = "01/" + strBit;
						}
						break;
				}

				// The text is converted to device data and back, so the rest of the search works
				// on the API's own spelling of the address.
				if(controls1.API.StringToDeviceItem(controls1.Model, strBit, out numdata, controls1.BitFlag) == 0)
				{
					if(controls1.API.DeviceItemToString(controls1.Model, numdata, out strBit, controls1.BitFlag) == 0)
					{
						bFlgCpt = true;
						
						//スロットを外す
						int idxSlot = strBit.IndexOf('/');
						if(idxSlot != -1){
							// Example: "01/ABCD" leaves "ABCD", then dropping the first two
							// characters leaves "CD".
							strBit = strBit.Substring(idxSlot+1,strBit.Length-idxSlot -1);
						}
						//アドレス、ビットを外す
						int drv = 2;
						if (controls1.Model == (ushort)Controller_Model.SRZ_Z_COM)
							drv = 1;

						strBit = strBit.Substring(drv,strBit.Length - drv);
					}
				}
			}
			//Ox0000 → WR00 変換 end 2008.08.22

			do
			{
				// cntMain counts items examined across both passes, so each item is checked at
				// most once. Example: 5 items with index 3 selected checks 4, then 0, 1, 2, 3. An
				// empty list exits at once.
				for (int cnt = iRetIndex + 1; cnt < lbSignalName.Items.Count && cntMain < lbSignalName.Items.Count; cnt++)		//現在位置からラベル数
				{
					cntMain++;									//検索済み件数

					str = lbSignalName.Items[cnt].ToString();         //現在位置のラベルを取得

					str = str.ToUpper();                            //大文字に変換
					strKeyWord = strKeyWord.ToUpper();

					if (bInit)                                      //初期化時
						str = str.Substring(0, strKeyWord.Length);  //名称のみ検索

					if (str.IndexOf(strKeyWord) != -1)              //対象がラベルにあるとき（名称のみ?）
					{
						// Selecting here fires the selection handler, which rewrites EditAddress.
						lbSignalName.SetSelected(cnt, true);		//現在の項目を検索ラベルに設定
						return true;
					}

					// A direct keyword hit returns at once, so these looser matches only count
					// when no item contains the keyword.
					if(bFlgCpt == true)
					{
						//ビット指定のアドレス指定検索時
						if(strBit == str.Substring(0, strBit.Length)){
							idxOther = cnt;
							bFlgAdr = true;
						}else if( (strBit.Length >= usDevNum) && (str.Length >= usDevNum)	//重複しているアドレス存在判定
						  && (strBit.Substring(0, usDevNum) == str.Substring(0, usDevNum)))     //重複している場合
						{								
							cpn = cnt;
							bitCntFlg++;//リストボックスからはみ出す行数+1
						}
					}
				}
				// Wraps to the top for the items before the starting point.
				iRetIndex = -1;										//最初から再度繰り返す
			}while(cntMain < lbSignalName.Items.Count);				//リストボックスよりカウンタが大きくなるまで繰り返す

			//記号名称の場合
			if(bFlgAdr == true){
				lbSignalName.SetSelected(idxOther, true);
				return true;
			}else if(bitCntFlg == 1){
			//はみ出したら行数が1行、つまり最初に見つかった値でない場合
				lbSignalName.SetSelected(cpn, true);
				return true;
			}else{
				return false;	//該当する物が見つからなかった場合
			}

		}

		//リストボックス再描画用メソッド
		private void lbSignalName_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (bRePaint)		//リストボックスの先頭がコードと関係なくなってしっまとき
			{
				// Scrolls the selected entry to the top once after loading.
				lbSignalName.TopIndex = lbSignalName.SelectedIndex;	//先頭アドレスを選択項目に変更
				bRePaint = false;									//初期化後消去
			}
		}

		//リサイズ対応
		private void ReferenceSizeChange(object sender, System.EventArgs e)
		{
			Point pt = this.Location;																//ウィンドウのポイント取得
			Point pt2;																				//コントロールの位置用

			pt2 = tbSearch.Location;																//tbSearch
			// Adding and subtracting pt.X and pt.Y cancels out, so each control moves by the size
			// change alone. Example: height 300 to 340 moves it down 40.
			Point pt3 = new Point(pt.X+ (pt2.X-pt.X), pt.Y+ (pt2.Y-pt.Y)+ this.Height- iWindowHeight);
			tbSearch.Location = pt3;																//コントロールの場所変更

			pt2 = btSelect.Location;																//btSelect
			pt3 = new Point(pt.X + (pt2.X-pt.X), pt.Y+ (pt2.Y-pt.Y)+ this.Height- iWindowHeight);
			btSelect.Location = pt3;																//コントロールの場所変更

			pt2 = btSearch.Location;																//btSearch
			// The right-hand buttons also follow the width change.
			pt3 = new Point(pt.X + (pt2.X-pt.X)+ this.Width- iWindowWidth, pt.Y+ (pt2.Y-pt.Y)+ this.Height- iWindowHeight);
			btSearch.Location = pt3;																//コントロールの場所変更

			pt2 = btCancle.Location;																//btCancle
			pt3 = new Point(pt.X + (pt2.X-pt.X)+ this.Width- iWindowWidth, pt.Y+ (pt2.Y-pt.Y)+ this.Height- iWindowHeight);
			btCancle.Location = pt3;

			lbSignalName.Width = lbSignalName.Width + this.Width -iWindowWidth;                      //※※※  リストボックスの幅設定（T2.0）   ※※※
			lbSignalName.Height = lbSignalName.Height + this.Height -iWindowHeight;					//リストボックスのサイズ変更
			pt2 = lbSignalName.Location;															//リストボックスの座標取得
			pt = btSelect.Location;																	//btSelect座標取得
			int iDistance = pt.Y - pt2.Y - lbSignalName.Height;										//距離条件チェック
			// Keeps at least the original gap above btSelect when the list would grow past it.
			if (iDistance < iFixedDistance) 														//距離条件チェックで違反がでたとき
				lbSignalName.Height = pt.Y- pt2.Y- iFixedDistance;									//リサイズ取消し

			// Stores the new size so the next resize applies only its own difference.
			iWindowWidth = this.Width;
			iWindowHeight = this.Height;                                                            //リサイズ対応変数
			this.Invalidate();																		//再描画
		}
		//FORM間切換え処理
		private void tbSearch_Enter(object sender, System.EventArgs e)
		{
			// While the search box has focus, Enter runs the search instead of OK.
			this.AcceptButton = this.btSearch;
		}
		private void tbSearch_Leave(object sender, System.EventArgs e)
		{
			this.AcceptButton = this.btSelect;
		}

	}
}
