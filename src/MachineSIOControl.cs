/*
 * Settings page for a node, holding a 23-entry model list and a device address between 0 and 99.
 * Both are exchanged with '[node],...' keys through the base class DDX helpers. The constructor
 * registers the label texts as titles for those keys. DoDataExchange puts back the last accepted
 * address whenever the typed text is rejected.
 */
namespace BradeVel.Drivers.LORBEDEX_RKCS
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using BradeVel.BaseClasses.EditDriver;

public class MachineSIOControl : DriverControl {
    private System.Windows.Forms.NumericUpDown udDevAdd;
    private System.Windows.Forms.Button bnDefault;
    private System.Windows.Forms.Label lbDevAdd;
    private System.Windows.Forms.Label lbSeries;
		private System.Windows.Forms.ComboBox cbSeries;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Last address accepted by DoDataExchange; it starts at 1, and rejected input reverts to it.
	/// </summary>
	private decimal decDevAddOldVal = 1;

public MachineSIOControl()
	{
		InitializeComponent();

		Group = "guimachinesio";
		// Runs after InitializeComponent, so the label texts have already been loaded from
		// resources.
		m_TitleTbl[string.Format("[node],{0}", "model")] = lbSeries.Text;
		m_TitleTbl[string.Format("[node],{0}", "DevAdd")] = lbDevAdd.Text;
		
		// Pins the default button to the bottom-right corner, using the control size loaded from
		// resources.
		this.bnDefault.Location = new System.Drawing.Point(this.Size.Width-this.bnDefault.Size.Width,this.Size.Height-this.bnDefault.Size.Height);
	}


/// <summary>
/// 使用されているリソースに後処理を実行します。
/// </summary>
protected override void Dispose( bool disposing )
{
	if (disposing && components != null)
	{
		components.Dispose();
	}
	base.Dispose(disposing);

	// Raised after base disposal has run.
	this.PerformClosed(this,new System.EventArgs());
}

/// <summary>
/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
///コード エディタで修正してはいけません。
/// </summary>
private void InitializeComponent() {
	System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSIOControl));
	this.lbDevAdd = new System.Windows.Forms.Label();
	this.udDevAdd = new System.Windows.Forms.NumericUpDown();
	this.bnDefault = new System.Windows.Forms.Button();
	this.lbSeries = new System.Windows.Forms.Label();
	this.cbSeries = new System.Windows.Forms.ComboBox();
	this.label1 = new System.Windows.Forms.Label();
	((System.ComponentModel.ISupportInitialize)(this.udDevAdd)).BeginInit();
	this.SuspendLayout();
	// 
	// lbDevAdd
	// 
	this.lbDevAdd.AccessibleDescription = resources.GetString("lbDevAdd.AccessibleDescription");
	this.lbDevAdd.AccessibleName = resources.GetString("lbDevAdd.AccessibleName");
	this.lbDevAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDevAdd.Anchor")));
	this.lbDevAdd.AutoSize = ((bool)(resources.GetObject("lbDevAdd.AutoSize")));
	this.lbDevAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDevAdd.Dock")));
	this.lbDevAdd.Enabled = ((bool)(resources.GetObject("lbDevAdd.Enabled")));
	this.lbDevAdd.Font = ((System.Drawing.Font)(resources.GetObject("lbDevAdd.Font")));
	this.lbDevAdd.Image = ((System.Drawing.Image)(resources.GetObject("lbDevAdd.Image")));
	this.lbDevAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDevAdd.ImageAlign")));
	this.lbDevAdd.ImageIndex = ((int)(resources.GetObject("lbDevAdd.ImageIndex")));
	this.lbDevAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDevAdd.ImeMode")));
	this.lbDevAdd.Location = ((System.Drawing.Point)(resources.GetObject("lbDevAdd.Location")));
	this.lbDevAdd.Name = "lbDevAdd";
	this.lbDevAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDevAdd.RightToLeft")));
	this.lbDevAdd.Size = ((System.Drawing.Size)(resources.GetObject("lbDevAdd.Size")));
	this.lbDevAdd.TabIndex = ((int)(resources.GetObject("lbDevAdd.TabIndex")));
	this.lbDevAdd.Text = resources.GetString("lbDevAdd.Text");
	this.lbDevAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDevAdd.TextAlign")));
	this.lbDevAdd.Visible = ((bool)(resources.GetObject("lbDevAdd.Visible")));
	// 
	// udDevAdd
	// 
	this.udDevAdd.AccessibleDescription = resources.GetString("udDevAdd.AccessibleDescription");
	this.udDevAdd.AccessibleName = resources.GetString("udDevAdd.AccessibleName");
	this.udDevAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDevAdd.Anchor")));
	this.udDevAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDevAdd.Dock")));
	this.udDevAdd.Enabled = ((bool)(resources.GetObject("udDevAdd.Enabled")));
	this.udDevAdd.Font = ((System.Drawing.Font)(resources.GetObject("udDevAdd.Font")));
	this.udDevAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDevAdd.ImeMode")));
	this.udDevAdd.Location = ((System.Drawing.Point)(resources.GetObject("udDevAdd.Location")));
	this.udDevAdd.Maximum = new decimal(new int[] {
																  99,
																  0,
																  0,
																  0});
	this.udDevAdd.Name = "udDevAdd";
	this.udDevAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDevAdd.RightToLeft")));
	this.udDevAdd.Size = ((System.Drawing.Size)(resources.GetObject("udDevAdd.Size")));
	this.udDevAdd.TabIndex = ((int)(resources.GetObject("udDevAdd.TabIndex")));
	this.udDevAdd.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDevAdd.TextAlign")));
	this.udDevAdd.ThousandsSeparator = ((bool)(resources.GetObject("udDevAdd.ThousandsSeparator")));
	this.udDevAdd.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDevAdd.UpDownAlign")));
	this.udDevAdd.Visible = ((bool)(resources.GetObject("udDevAdd.Visible")));
	// 
	// bnDefault
	// 
	this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
	this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
	this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
	this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
	this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
	this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
	this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
	this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
	this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
	this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
	this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
	this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
	this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
	this.bnDefault.Name = "bnDefault";
	this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
	this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
	this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
	this.bnDefault.Text = resources.GetString("bnDefault.Text");
	this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
	this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
	this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
	// 
	// lbSeries
	// 
	this.lbSeries.AccessibleDescription = resources.GetString("lbSeries.AccessibleDescription");
	this.lbSeries.AccessibleName = resources.GetString("lbSeries.AccessibleName");
	this.lbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSeries.Anchor")));
	this.lbSeries.AutoSize = ((bool)(resources.GetObject("lbSeries.AutoSize")));
	this.lbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSeries.Dock")));
	this.lbSeries.Enabled = ((bool)(resources.GetObject("lbSeries.Enabled")));
	this.lbSeries.Font = ((System.Drawing.Font)(resources.GetObject("lbSeries.Font")));
	this.lbSeries.Image = ((System.Drawing.Image)(resources.GetObject("lbSeries.Image")));
	this.lbSeries.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.ImageAlign")));
	this.lbSeries.ImageIndex = ((int)(resources.GetObject("lbSeries.ImageIndex")));
	this.lbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSeries.ImeMode")));
	this.lbSeries.Location = ((System.Drawing.Point)(resources.GetObject("lbSeries.Location")));
	this.lbSeries.Name = "lbSeries";
	this.lbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSeries.RightToLeft")));
	this.lbSeries.Size = ((System.Drawing.Size)(resources.GetObject("lbSeries.Size")));
	this.lbSeries.TabIndex = ((int)(resources.GetObject("lbSeries.TabIndex")));
	this.lbSeries.Text = resources.GetString("lbSeries.Text");
	this.lbSeries.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.TextAlign")));
	this.lbSeries.Visible = ((bool)(resources.GetObject("lbSeries.Visible")));
	// 
	// cbSeries
	// 
	this.cbSeries.AccessibleDescription = resources.GetString("cbSeries.AccessibleDescription");
	this.cbSeries.AccessibleName = resources.GetString("cbSeries.AccessibleName");
	this.cbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbSeries.Anchor")));
	this.cbSeries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbSeries.BackgroundImage")));
	this.cbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbSeries.Dock")));
	this.cbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	this.cbSeries.Enabled = ((bool)(resources.GetObject("cbSeries.Enabled")));
	this.cbSeries.Font = ((System.Drawing.Font)(resources.GetObject("cbSeries.Font")));
	this.cbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbSeries.ImeMode")));
	this.cbSeries.IntegralHeight = ((bool)(resources.GetObject("cbSeries.IntegralHeight")));
	this.cbSeries.ItemHeight = ((int)(resources.GetObject("cbSeries.ItemHeight")));
	this.cbSeries.Items.AddRange(new object[] {
												  resources.GetString("cbSeries.Items"),
												  resources.GetString("cbSeries.Items1"),
												  resources.GetString("cbSeries.Items2"),
												  resources.GetString("cbSeries.Items3"),
												  resources.GetString("cbSeries.Items4"),
												  resources.GetString("cbSeries.Items5"),
												  resources.GetString("cbSeries.Items6"),
												  resources.GetString("cbSeries.Items7"),
												  resources.GetString("cbSeries.Items8"),
												  resources.GetString("cbSeries.Items9"),
												  resources.GetString("cbSeries.Items10"),
												  resources.GetString("cbSeries.Items11"),
												  resources.GetString("cbSeries.Items12"),
												  resources.GetString("cbSeries.Items13"),
												  resources.GetString("cbSeries.Items14"),
												  resources.GetString("cbSeries.Items15"),
												  resources.GetString("cbSeries.Items16"),
												  resources.GetString("cbSeries.Items17"),
												  resources.GetString("cbSeries.Items18"),
												  resources.GetString("cbSeries.Items19"),
												  resources.GetString("cbSeries.Items20"),
												  resources.GetString("cbSeries.Items21"),
												  resources.GetString("cbSeries.Items22")});
	this.cbSeries.Location = ((System.Drawing.Point)(resources.GetObject("cbSeries.Location")));
	this.cbSeries.MaxDropDownItems = ((int)(resources.GetObject("cbSeries.MaxDropDownItems")));
	this.cbSeries.MaxLength = ((int)(resources.GetObject("cbSeries.MaxLength")));
	this.cbSeries.Name = "cbSeries";
	this.cbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbSeries.RightToLeft")));
	this.cbSeries.Size = ((System.Drawing.Size)(resources.GetObject("cbSeries.Size")));
	this.cbSeries.TabIndex = ((int)(resources.GetObject("cbSeries.TabIndex")));
	this.cbSeries.Text = resources.GetString("cbSeries.Text");
	this.cbSeries.Visible = ((bool)(resources.GetObject("cbSeries.Visible")));
	// 
	// label1
	// 
	this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
	this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
	this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
	this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
	this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
	this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
	this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
	this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
	this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
	this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
	this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
	this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
	this.label1.Name = "label1";
	this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
	this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
	this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
	this.label1.Text = resources.GetString("label1.Text");
	this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
	this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
	// 
	// MachineSIOControl
	// 
	this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
	this.AccessibleName = resources.GetString("$this.AccessibleName");
	this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
	this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
	this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
	this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
	this.Controls.Add(this.label1);
	this.Controls.Add(this.cbSeries);
	this.Controls.Add(this.lbSeries);
	this.Controls.Add(this.bnDefault);
	this.Controls.Add(this.udDevAdd);
	this.Controls.Add(this.lbDevAdd);
	this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
	this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
	this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
	this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
	this.Name = "MachineSIOControl";
	this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
	this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
	((System.ComponentModel.ISupportInitialize)(this.udDevAdd)).EndInit();
	this.ResumeLayout(false);
}


public override uint DoDataExchange(bool bSave)
{
	uint ret				= 0;
	// Item index i is stored as the string "i", so these 23 strings must stay in step with the
	// combo's items.
	DDX_Combo (bSave, "cbSeries", string.Format("[node],{0}", "model"), new string[] {"0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22"} );

//----

	//----InPut check----
	if( udDevAdd.Text.Length < 3 ){		// Convert After Input Check
		uint Val;
		// Text that fails to parse, such as "-1" or "ab", reverts to the last accepted value, as
		// does a value above 99 when saving; "7" passes unchanged.
		if ( !uint.TryParse( udDevAdd.Text, out Val ) || ( bSave == true && 99<Val ) ){
			udDevAdd.Text = decDevAddOldVal.ToString();
			udDevAdd.Value = decDevAddOldVal;
		}
	}else{
		// Three or more characters always revert, so "100" becomes the previous value.
		udDevAdd.Text = decDevAddOldVal.ToString();
		udDevAdd.Value = decDevAddOldVal;
	}

	DDX_Text (bSave, udDevAdd, string.Format("[node],{0}", "DevAdd"));
	// Remembers the value just exchanged as the fallback for the next rejection.
	decDevAddOldVal = udDevAdd.Value;

	return ret;
}


/*	Default値ボタンクリックイベント	*/
private void bnDefault_Click(object sender, System.EventArgs e) {
	SetDefaultValue( true );
}

}
}
