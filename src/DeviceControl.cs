/*
 * Provides this driver's address-entry panel. It lays out an address box, a decimal-point list
 * and, for six controller models, a unit-number list, and moves values between these controls and
 * the "dev,address" entry of m_api. In the shown code only ControlInitialize adds to m_Tbl, and
 * DoDataExchange refuses to work while m_Tbl is empty, so ControlInitialize must run first.
 * Loading splits the stored address into the controls, falling back to a default address for the
 * group; saving joins the controls into one string and stores it only if the API can parse and
 * reformat it. The details button picks a per-model .sdf file beside the assembly and opens the
 * SignalName dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using System.Resources;
using System.Reflection;

namespace BradeVel.Drivers.LORBEDEX_RKCS
{
	/// <summary>
	/// DeviceControl.cs ‚ÌŠT—vÚ×‚Ìà–¾‚ğsÁ‚Ä‚­‚¾‚³‚¢B
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		/// <summary>
		/// Model codes arrive as plain ushort values and are compared against these members cast to
		/// UInt16, so each member's position is its numeric code: REX_F9000 is 0 and SR_Mini_HG_A_B
		/// is 15. Inserting or reordering members changes every comparison in this class.
		/// </summary>
		private enum Controller_Model
		{
			REX_F9000,
			REX_F,
			REX_D,
			REX_G9,
			REX_P300,
			REX_P250,
			REX_AD,
			REX_PG,
			HA,
			CB,
			SA,
			MA,
			AE,
			SRV,
			SRX,
			/// <summary>
			/// SR_Mini_HG_A_B, SR_Mini_HG_J and the four SRZ_Z members are the six models that use
			/// a unit number, shown in ComboDeviceType and written as a "unit/" prefix on the
			/// address.
			/// </summary>
			SR_Mini_HG_A_B,
			SR_Mini_HG_J,
			FB,
			LE,
			SRZ_Z_TIO,
			SRZ_Z_DIO,
			SRZ_Z_CT,
			SRZ_Z_COM,
		}

		/// <summary>
		/// Holds the unit numbers "1" to iMax for the six unit-numbered models. It is cleared and
		/// refilled on each ControlInitialize and disabled for other models.
		/// </summary>
		private ComboBox	ComboDeviceType;
		public	TextBox		EditAddress;
		private Button		Btn;
		/// <summary>
		/// Set by DoDataExchange from the current Group: true only for "guibitdevice".
		/// bnDetails_Click reads it to choose a bit-style or word-style placeholder address.
		/// </summary>
		public bool			BitFlag;
		/// <summary>
		/// Its Click event is wired to bnDetails_Click in InitializeComponent.
		/// </summary>
		private Button bnDetails;
		private ComboBox cbDecimalPoint;
        /// <summary>
        /// ƒ‚ƒfƒ‹ƒV[ƒŠ[ƒY
        /// </summary>
        private ushort usModelSeries;
        /// <summary>
        /// Full path of the .sdf file, rebuilt on every details click from the assembly folder, the
        /// "SDFDir" resource string and FileName.
        /// </summary>
        public string path;
        private string FileName;
        /// <summary>
        /// Supplies the "SDFDir", "NotExists" and "TitleWarn" strings used by bnDetails_Click.
        /// </summary>
        private ResourceManager m_resxString;

		/// <summary>
		/// ƒRƒ“ƒXƒgƒ‰ƒNƒ^
		/// </summary>
		public DeviceControl()
		{
			// The designer controls must exist before the lookups and size changes below use them.
			InitializeComponent();

			// Starts empty; DoDataExchange returns UInt32.MaxValue until ControlInitialize adds an
			// entry.
			m_Tbl = new Hashtable();
			ComboDeviceType = (ComboBox)ControlGet("ComboDeviceType");
			EditAddress		= (TextBox)ControlGet("EditAddress");
			cbDecimalPoint  = (ComboBox)ControlGet("cbDecimalPoint");

            // Narrows the address box by the width of the decimal-point list, leaving room for
            // that list beside it.
            EditAddress.Size = new Size(EditAddress.Size.Width - cbDecimalPoint.Size.Width, EditAddress.Size.Height);
			// The trailing null ends the loop below, so 19 buttons are reordered.
			String[] str = new String[20] {"BtnBack", "BtnClr", 
											"BtnA", "BtnB", "BtnC", "BtnD", "BtnE", "BtnF", 
											"Btn7", "Btn8", "Btn9", 
											"Btn4", "Btn5", "Btn6", 
											"Btn1", "Btn2", "Btn3", 
											"Btn0", "BtnEnt", null };

			Btn = (Button)ControlGet("BtnBack");
			int	i, Btn_tabindex;
			Btn_tabindex = Btn.TabIndex;
			// The decimal-point list takes BtnBack's original tab position, and every keypad
			// button moves one place later in array order. If BtnBack started at 10,
			// cbDecimalPoint gets 10, BtnBack 11, BtnClr 12 and BtnEnt 29.
			cbDecimalPoint.TabIndex = Btn_tabindex;
			for (i = 0; str[i] != null; i++)
			{
				Btn = (Button)ControlGet(str[i]);
				Btn.TabIndex = Btn_tabindex + i + 1;
			}

            // Loads the driver's string table from this assembly; the base name must match the
            // embedded resource.
            m_resxString = new ResourceManager("BradeVel.Drivers.LORBEDEX_RKCS.String", System.Reflection.Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Šg‰ººˆ‚Ìúˆ—AŒ»İAŠg‰ººˆ‚Ìæ“¾A‚¨‚æ‚Ñ•ÏX‚ğs‚¢‚Ü‚·B
		/// </summary>
		/// <param name="strGroup">ƒfƒoƒCƒX‚Ìƒ^ƒCƒv‚ğ•¶š—ñ‚Åw’è‚µ‚Ü‚·B</param>
		/// <param name="usModel">ƒ‚ƒfƒ‹ƒV[ƒŠ[ƒY</param>
		/// <param name="strAddress">ƒfƒoƒCƒX‚Ì”Ô†</param>
		public override void ControlInitialize(string strGroup, UInt16 usModel, string strAddress)
		{
            // Kept for bnDetails_Click and the Model property, which both read the model from this
            // field.
            usModelSeries = usModel;
            // Any entry makes m_Tbl non-empty, which lets DoDataExchange proceed.
            m_Tbl[128] = "...";
            // Size of the unit-number list for the six unit-numbered models; other models keep 0
            // and get no list.
            int iMax = 0;

			if (usModel == (UInt16)Controller_Model.SR_Mini_HG_A_B)
			{
				iMax = 20;
			}
			else if (usModel == (UInt16)Controller_Model.SR_Mini_HG_J)
			{
				iMax = 96;
			}
			else if (usModel == (UInt16)Controller_Model.SRZ_Z_TIO)
			{
				iMax = 4;
			}
			else if (usModel == (UInt16)Controller_Model.SRZ_Z_DIO)
			{
				iMax = 8;
			}
			else if (usModel == (UInt16)Controller_Model.SRZ_Z_CT)
			{
				iMax = 12;
			}
			else if (usModel == (UInt16)Controller_Model.SRZ_Z_COM)
			{
                iMax = 192;
			}


			// Each group fills the unit list the same way; "guibitdevice" sets "." as the
			// separator, while the other two hide BtnSep. An unknown group changes no controls.
			switch (strGroup)
			{
				case "guidsystemdevice":
					this.ControlShow("BtnSep", false);
                    if (usModel == (UInt16)Controller_Model.SR_Mini_HG_A_B ||
                        usModel == (UInt16)Controller_Model.SR_Mini_HG_J ||
                        usModel == (UInt16)Controller_Model.SRZ_Z_TIO ||
                        usModel == (UInt16)Controller_Model.SRZ_Z_DIO ||
                        usModel == (UInt16)Controller_Model.SRZ_Z_CT ||
                        usModel == (UInt16)Controller_Model.SRZ_Z_COM)
                    {
                        ComboDeviceType.Items.Clear();
                        string strData = "";
                        // Lists unit numbers starting at 1. For SRZ_Z_TIO, iMax is 4, giving "1",
                        // "2", "3" and "4".
                        for (int i = 1; i <= iMax; i++)
                        {
                            strData = i.ToString();
                            ComboDeviceType.Items.Add(strData);
                        }
                    }
                    else
                    {
                        // Models without units cannot pick one; the save path then writes no
                        // "unit/" prefix for them.
                        ComboDeviceType.Enabled = false;
                    }
					break;

				case "guibitdevice":
                    this.SetSeparator(".");
                    if (usModel == (UInt16)Controller_Model.SR_Mini_HG_A_B ||
                        usModel == (UInt16)Controller_Model.SR_Mini_HG_J ||
                        usModel == (UInt16)Controller_Model.SRZ_Z_TIO ||
                        usModel == (UInt16)Controller_Model.SRZ_Z_DIO ||
                        usModel == (UInt16)Controller_Model.SRZ_Z_CT ||
                        usModel == (UInt16)Controller_Model.SRZ_Z_COM)
                    {
                        ComboDeviceType.Items.Clear();
                        string strData = "";
                        for (int i = 1; i <= iMax; i++)
                        {
                            strData = i.ToString();
                            ComboDeviceType.Items.Add(strData);
                        }

                    }
                    else
                    {
                        ComboDeviceType.Enabled = false;
                    }
					break;

				case "guiworddevice":
					this.ControlShow("BtnSep", false);
                    if (usModel == (UInt16)Controller_Model.SR_Mini_HG_A_B ||
                        usModel == (UInt16)Controller_Model.SR_Mini_HG_J ||
                        usModel == (UInt16)Controller_Model.SRZ_Z_TIO ||
                        usModel == (UInt16)Controller_Model.SRZ_Z_DIO ||
                        usModel == (UInt16)Controller_Model.SRZ_Z_CT ||
                        usModel == (UInt16)Controller_Model.SRZ_Z_COM)
                    {
                        ComboDeviceType.Items.Clear();
                        string strData = "";
                        for (int i = 1; i <= iMax; i++)
                        {
                            strData = i.ToString();
                            ComboDeviceType.Items.Add(strData);
                        }
                    }
                    else
                    {
                        ComboDeviceType.Enabled = false;
                    }
					break;
			}
		}

		/// <summary>
		/// ƒoƒuƒ‹‚Éİ’è‚³‚ê‚½lƒrƒ…[‚É•â’£‚Ì]¯‚ÆƒŠƒ“ƒN‚µ‚½ˆ—‚ğs‚¤‚±‚Æ‚ª‚Å‚«‚Ü‚·B
		/// </summary>
		/// <param name="bSave">
		/// true     : ƒŠƒ“ƒN‚ğƒoƒuƒ‹‚É“]‘—‚·‚é
		/// false    : ƒŠƒ“ƒN‚ğƒoƒuƒ‹‚©‚ç“]‘—‚·‚é
		/// </param>
		/// <returns>
		/// 0        : ³íI—¹
		///</returns>
		public override uint	DoDataExchange(bool bSave)
		{
			// Returns UInt32.MaxValue as the failure code until ControlInitialize has run.
			if ( m_Tbl.Count == 0 ){
                return UInt32.MaxValue;
			}
            try
            {
                // The model is read fresh from the API on each call rather than from
                // usModelSeries.
                object objModel = m_api["dev,model"];
                ushort wModel = System.Convert.ToUInt16(objModel);
                // Fixed middle part placed between the decimal-point text and the address digits
                // in the saved string.
                string strDeviceType = "0000";

                if ( bSave ){
                    string TmpValue;
                    byte[] SaveData;

                    if ((wModel == (UInt16)Controller_Model.SR_Mini_HG_A_B) || (wModel == (UInt16)Controller_Model.SR_Mini_HG_J) ||
                        (wModel == (UInt16)Controller_Model.SRZ_Z_TIO) || (wModel == (UInt16)Controller_Model.SRZ_Z_DIO) ||
                        (wModel == (UInt16)Controller_Model.SRZ_Z_CT) || (wModel == (UInt16)Controller_Model.SRZ_Z_COM))
                    {
                        // Unit-numbered models get "unit/" in front. Unit 3, decimal-point text D
                        // and address 12 give "3/D000012"; other models give "D000012".
                        TmpValue = ComboDeviceType.Text + "/" + cbDecimalPoint.Text + strDeviceType + EditAddress.Text; 
                    }
                    else
                    {
                        TmpValue = cbDecimalPoint.Text + strDeviceType + EditAddress.Text;
                    }

                    bool bBit = false;
                    if ( Group == "guibitdevice" ){
                        bBit = true;
                        BitFlag = true;
                    }
                    // The value is stored only if it parses into device bytes and those bytes
                    // format back to text. The reformatted text, not the raw input, is written to
                    // "dev,address". If either call fails, execution reaches the final return and
                    // reports UInt32.MaxValue.
                    if ( m_api.StringToDeviceItem( 
                                    wModel, TmpValue, out SaveData, bBit ) == 0 && 
                        m_api.DeviceItemToString( 
                                    wModel, SaveData, out TmpValue, bBit ) == 0 )
                    {
                        m_api["dev,address"] = TmpValue;
                        return 0;
                    }
                }else{
                    string DevAdd;
                    byte[] DevData;
                    if ((wModel == (UInt16)Controller_Model.SR_Mini_HG_A_B) || (wModel == (UInt16)Controller_Model.SR_Mini_HG_J) ||
                        (wModel == (UInt16)Controller_Model.SRZ_Z_TIO) || (wModel == (UInt16)Controller_Model.SRZ_Z_DIO) ||
                        (wModel == (UInt16)Controller_Model.SRZ_Z_CT) || (wModel == (UInt16)Controller_Model.SRZ_Z_COM))
                    {
                        // The list may have been disabled by an earlier ControlInitialize for
                        // another model; loading a unit-numbered model enables it again.
                        ComboDeviceType.Enabled = true;
                    }
                    DevAdd = (String)m_api["dev,address"];
                    bool bBit = false;
                    if ( Group == "guibitdevice" ){
                        BitFlag = true;
                        bBit = true;
                    }
                    if ( m_api.StringToDeviceItem( 
                                    wModel, DevAdd, out DevData, bBit )  == 0 )
                    {
                        // Rewrites DevAdd into the API's formatted text, so the fixed positions
                        // used by the Substring calls below apply to that form.
                        m_api.DeviceItemToString( 
                                    wModel, DevData, out DevAdd, bBit );
                        // Byte 3 of the device data holds the unit number counted from 0, so a
                        // stored 2 is shown as unit "3".
                        short index = (short)(DevData[3]);
                        index = (short)(index + 1);
                        if ((wModel == (UInt16)Controller_Model.SR_Mini_HG_A_B) || (wModel == (UInt16)Controller_Model.SR_Mini_HG_J) ||
                            (wModel == (UInt16)Controller_Model.SRZ_Z_TIO) || (wModel == (UInt16)Controller_Model.SRZ_Z_DIO) ||
                            (wModel == (UInt16)Controller_Model.SRZ_Z_CT) || (wModel == (UInt16)Controller_Model.SRZ_Z_COM))
                        {
                            int index_com;
                            ComboDeviceType.Enabled = true;
                            if (index == 0)
                            {
                                ComboDeviceType.Text = "1";
                            }else{
                                ComboDeviceType.Text = index.ToString();
                            }
                            index_com = 0;
                            if ((wModel == (UInt16)Controller_Model.SR_Mini_HG_A_B) || (wModel == (UInt16)Controller_Model.SR_Mini_HG_J) ||
                                (wModel == (UInt16)Controller_Model.SRZ_Z_TIO) || (wModel == (UInt16)Controller_Model.SRZ_Z_DIO) ||
                                (wModel == (UInt16)Controller_Model.SRZ_Z_CT) || (wModel == (UInt16)Controller_Model.SRZ_Z_COM))
                            {
                                // index_com becomes the position just after '/', or stays 0 when
                                // there is none. For "2/D…", '/' is at 1, so index_com is 2.
                                index = (short)DevAdd.IndexOf('/');
                                if (index != -1)
                                {
                                    index_com = index_com + index + 1;
                                }
                            }
                            // The decimal-point character sits at index_com. For SRZ_Z_COM the
                            // address starts right after it; for the other unit-numbered models it
                            // starts one character later. With index_com 2, that is from position
                            // 3 for SRZ_Z_COM and from position 4 otherwise.
                            if( wModel == (UInt16)Controller_Model.SRZ_Z_COM )
                            {
                                EditAddress.Text = DevAdd.Substring(index_com + 1);
                            }
                            else
                            {
                                EditAddress.Text = DevAdd.Substring(index_com + 2);
                            }
                            cbDecimalPoint.Text = DevAdd.Substring(index_com , 1);
                        }
                        else
                        {
                            // Without a unit prefix the decimal-point character is first and the
                            // address starts at position 2.
                            EditAddress.Text = DevAdd.Substring(2);
                            cbDecimalPoint.Text = DevAdd.Substring(0 , 1);
                        }

                        return 0;
                    }

                    // Reached when the stored address cannot be parsed. The group selects the kind
                    // of default address: 0 for system, 1 for bit and 2 for word.
                    byte Model;
                    if ( Group == "guidsystemdevice" ){											//ƒfƒoƒCƒXƒ^ƒCƒv‚ÌŠi”[
                        BitFlag = false;
                        Model = 0;
                    }else if ( Group == "guibitdevice"){											//ƒfƒoƒCƒXƒ^ƒCƒv‚ÌŠi”[
                        BitFlag = true;
                        Model = 1;
                    }else{
                        BitFlag = false;
                        Model = 2;
                    }
                    // Stores the default address and calls itself again in load mode, so the
                    // controls are filled by the parsing branch above. A failed default lookup or
                    // format returns UInt32.MaxValue.
                    if ( m_api.GetDefaultAddress( wModel, Model, out DevData ) == 0 && 
						m_api.DeviceItemToString( wModel, DevData, out DevAdd, bBit ) == 0 ){
                        m_api["dev,address"] = DevAdd;
                        return DoDataExchange( bSave );
                    }
                }
            }
            catch
            {
				// Any exception, such as a missing "dev,address" value or too short a string for
				// Substring, is reported as the same failure code.
				return UInt32.MaxValue;
            }
            return UInt32.MaxValue;
        }

		#region Component Designer generated code
		/// <summary> 
		/// •K—v‚ÈƒfƒUƒCƒiƒ‚[ƒh•Ï”B
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// g—p‒†‚ÌƒŠƒ\[ƒX‚ğ‚·‚×‚ÄƒNƒŠ[ƒ“ƒAƒbƒv‚µ‚Ü‚·B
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

		/// <summary>
		/// ƒfƒUƒCƒ“ƒTƒ|[ƒg‚É•K—v‚ÈƒƒTƒbƒh‚Å‚·B‚±‚Ìƒƒ\ƒbƒhŠT—p‚ğ
		/// ƒR[ƒh ƒGƒfƒBƒ^‚Å•ÏX‚µ‚È‚¢‚Å‚­‚¾‚³‚¢B
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( DeviceControl ) );
			this.cbDecimalPoint = new System.Windows.Forms.ComboBox();
			this.bnDetails = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cbDecimalPoint
			// 
            this.cbDecimalPoint.AccessibleDescription = resources.GetString( "cbDecimalPoint.AccessibleDescription" );
            this.cbDecimalPoint.AccessibleName = resources.GetString( "cbDecimalPoint.AccessibleName" );
            this.cbDecimalPoint.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "cbDecimalPoint.Anchor" ) ) );
            this.cbDecimalPoint.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "cbDecimalPoint.BackgroundImage" ) ) );
			this.cbDecimalPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDecimalPoint.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "cbDecimalPoint.Dock" ) ) );
            this.cbDecimalPoint.Enabled = ( (bool)( resources.GetObject( "cbDecimalPoint.Enabled" ) ) );
            this.cbDecimalPoint.Font = ( (System.Drawing.Font)( resources.GetObject( "cbDecimalPoint.Font" ) ) );
            this.cbDecimalPoint.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "cbDecimalPoint.ImeMode" ) ) );
            this.cbDecimalPoint.IntegralHeight = ( (bool)( resources.GetObject( "cbDecimalPoint.IntegralHeight" ) ) );
            this.cbDecimalPoint.ItemHeight = ( (int)( resources.GetObject( "cbDecimalPoint.ItemHeight" ) ) );
			this.cbDecimalPoint.Items.AddRange(new object[] {
                resources.GetString( "cbDecimalPoint.Items" ),
                resources.GetString( "cbDecimalPoint.Items1" ),
                resources.GetString( "cbDecimalPoint.Items2" ),
                resources.GetString( "cbDecimalPoint.Items3" )});
            this.cbDecimalPoint.Location = ( (System.Drawing.Point)( resources.GetObject( "cbDecimalPoint.Location" ) ) );
            this.cbDecimalPoint.MaxDropDownItems = ( (int)( resources.GetObject( "cbDecimalPoint.MaxDropDownItems" ) ) );
            this.cbDecimalPoint.MaxLength = ( (int)( resources.GetObject( "cbDecimalPoint.MaxLength" ) ) );
            this.cbDecimalPoint.Name = "cbDecimalPoint";
            this.cbDecimalPoint.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "cbDecimalPoint.RightToLeft" ) ) );
            this.cbDecimalPoint.Size = ( (System.Drawing.Size)( resources.GetObject( "cbDecimalPoint.Size" ) ) );
            this.cbDecimalPoint.TabIndex = ( (int)( resources.GetObject( "cbDecimalPoint.TabIndex" ) ) );
            this.cbDecimalPoint.Text = resources.GetString( "cbDecimalPoint.Text" );
            this.cbDecimalPoint.Visible = ( (bool)( resources.GetObject( "cbDecimalPoint.Visible" ) ) );
			// 
			// bnDetails
			// 
            this.bnDetails.AccessibleDescription = resources.GetString( "bnDetails.AccessibleDescription" );
            this.bnDetails.AccessibleName = resources.GetString( "bnDetails.AccessibleName" );
            this.bnDetails.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "bnDetails.Anchor" ) ) );
            this.bnDetails.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "bnDetails.BackgroundImage" ) ) );
            this.bnDetails.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "bnDetails.Dock" ) ) );
            this.bnDetails.Enabled = ( (bool)( resources.GetObject( "bnDetails.Enabled" ) ) );
            this.bnDetails.FlatStyle = ( (System.Windows.Forms.FlatStyle)( resources.GetObject( "bnDetails.FlatStyle" ) ) );
            this.bnDetails.Font = ( (System.Drawing.Font)( resources.GetObject( "bnDetails.Font" ) ) );
            this.bnDetails.Image = ( (System.Drawing.Image)( resources.GetObject( "bnDetails.Image" ) ) );
            this.bnDetails.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "bnDetails.ImageAlign" ) ) );
            this.bnDetails.ImageIndex = ( (int)( resources.GetObject( "bnDetails.ImageIndex" ) ) );
            this.bnDetails.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "bnDetails.ImeMode" ) ) );
            this.bnDetails.Location = ( (System.Drawing.Point)( resources.GetObject( "bnDetails.Location" ) ) );
            this.bnDetails.Name = "bnDetails";
            this.bnDetails.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "bnDetails.RightToLeft" ) ) );
            this.bnDetails.Size = ( (System.Drawing.Size)( resources.GetObject( "bnDetails.Size" ) ) );
            this.bnDetails.TabIndex = ( (int)( resources.GetObject( "bnDetails.TabIndex" ) ) );
            this.bnDetails.Text = resources.GetString( "bnDetails.Text" );
            this.bnDetails.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "bnDetails.TextAlign" ) ) );
            this.bnDetails.Visible = ( (bool)( resources.GetObject( "bnDetails.Visible" ) ) );
            this.bnDetails.Click += new System.EventHandler( this.bnDetails_Click );
			// 
			// DeviceControl
			// 
            this.AccessibleDescription = resources.GetString( "$this.AccessibleDescription" );
            this.AccessibleName = resources.GetString( "$this.AccessibleName" );
            this.AutoScroll = ( (bool)( resources.GetObject( "$this.AutoScroll" ) ) );
            this.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMargin" ) ) );
            this.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMinSize" ) ) );
            this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
			this.Controls.Add(this.bnDetails);
			this.Controls.Add(this.cbDecimalPoint);
            this.Enabled = ( (bool)( resources.GetObject( "$this.Enabled" ) ) );
            this.Font = ( (System.Drawing.Font)( resources.GetObject( "$this.Font" ) ) );
            this.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "$this.ImeMode" ) ) );
            this.Location = ( (System.Drawing.Point)( resources.GetObject( "$this.Location" ) ) );
            this.Name = "DeviceControl";
            this.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "$this.RightToLeft" ) ) );
            this.Size = ( (System.Drawing.Size)( resources.GetObject( "$this.Size" ) ) );
			this.Controls.SetChildIndex(this.cbDecimalPoint, 0);
			this.Controls.SetChildIndex(this.bnDetails, 0);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Gives code that holds this control read access to the driver API used in DoDataExchange.
		/// </summary>
		public IDriverAPIs API
		{
			get{ return m_api; }
        }

        /// <summary>
        /// Model code recorded by the last ControlInitialize call.
        /// </summary>
        public ushort Model
        {
            get { return usModelSeries; }
        }

        private void bnDetails_Click(object sender, System.EventArgs e)
        {
            // A nonzero result from saving means the entered address was not accepted. The box is
            // then given a zero-filled placeholder in the format for this model and group, instead
            // of reloading the stored address.
            if (this.UpdateData(true) != 0)
            {
                // ÀÛ‚ÌƒAƒhƒŒƒXiƒŒƒWƒXƒ^”Ôoj‚ğ‚à‚Æ‚ÉSDFƒtƒ@ƒCƒ‹‚ğ'00.0'‚È‚Ç‚Ì‚©‚½‚¿‚É•ÏŠ·
                if( BitFlag == true)
                {
                    // Bit placeholders: "00.00" for the listed models, "000.00" for SRZ_Z_COM and
                    // "00.0" for every other model.
                    switch (usModelSeries)
                    {
                    case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.REX_F9000):
                    case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.REX_G9):
                    case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.REX_P300):
                    case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.HA):
                    case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SRV):
                    case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SRX):
                    case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.FB):
                    case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SRZ_Z_TIO):
                    case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SRZ_Z_DIO):
                    case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SRZ_Z_CT ):
                        {
                            EditAddress.Text = "00.00";
                        }
                        break;
                    case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SRZ_Z_COM):
                        {
                            EditAddress.Text = "000.00";
                        }
                        break;
                    default:
                        {
                            EditAddress.Text = "00.0";
                        }
                        break;
                    }
                }
                else
                {
                    // Word and system placeholders: "000" for SRZ_Z_COM, "00" for every other
                    // model.
                    if( usModelSeries == (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SRZ_Z_COM) )
                    {
                        EditAddress.Text = "000";
                    }
                    else
                    {
                        EditAddress.Text = "00";
                    }
                }
            }
            else
            {
                // When the save succeeded, reloads the controls from the stored address.
                this.UpdateData(false);
            }

            // Each enum member maps to its own .sdf file name. A model value outside the enum
            // leaves FileName as it was on the previous click, or null on the first.
            switch (usModelSeries)
            {
			case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.REX_F9000):
				FileName = "REX-F9000.sdf";
				break;
			case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.REX_F):
                FileName = "REX-F.sdf";
                break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.REX_D):
                FileName = "REX-D.sdf";
                break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.REX_G9):
                FileName = "REX-G9.sdf";
                break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.REX_P300):
                FileName = "REX-P300.sdf";
                break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.REX_P250):
                FileName = "REX-P250.sdf";
                break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.REX_AD):
                FileName = "REX-AD.sdf";
                break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.REX_PG):
                FileName = "REX-PG.sdf";
                break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.HA):
                FileName = "HA.sdf";
                break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.CB):
                FileName = "CB.sdf";
                break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SA):
                FileName = "SA.sdf";
                break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.MA):
                FileName = "MA.sdf";
                break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.AE):
                FileName = "AE.sdf";
                break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SRV):
                FileName = "SRV.sdf";
                break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SRX):
                FileName = "SRX.sdf";
                break;
			case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SR_Mini_HG_A_B ):
				FileName = "SR-Mini-HG(A-B).sdf";
				break;
			case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SR_Mini_HG_J ):
				FileName = "SR-Mini-HG(J).sdf";
				break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.FB):
                FileName = "FB.sdf";
                break;
            case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.LE):
                FileName = "LE.sdf";
                break;
			case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SRZ_Z_TIO):
                FileName = "SRZ-Z-TIO.sdf";
                break;
			case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SRZ_Z_DIO):
                FileName = "SRZ-Z-DIO.sdf";
                break;
			case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SRZ_Z_CT):
                FileName = "SRZ-Z-CT.sdf";
                break;
			case (ushort)(BradeVel.Drivers.LORBEDEX_RKCS.DeviceControl.Controller_Model.SRZ_Z_COM):
                FileName = "SRZ-Z-COM.sdf";
                break;
            }
            // SDFƒtƒ@ƒCƒ‹¶¬
            Assembly myAssembly = Assembly.GetAssembly(GetType());
            
            // Builds the path from the assembly's folder plus a separator, so the resource
            // subfolder and file name are joined relative to the driver's location.
            path = string.Format("{0}{1}", System.IO.Path.GetDirectoryName(myAssembly.Location), System.IO.Path.DirectorySeparatorChar);
			path = path + m_resxString.GetString("SDFDir") + FileName;
            // Without the file the dialog is not opened; the user gets a warning and the method
            // stops.
            if (System.IO.File.Exists(path) == false)
            {
                MessageBox.Show(this, m_resxString.GetString("NotExists"), m_resxString.GetString("TitleWarn"),
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Warning);
                return;
            }

            // Dialogˆ—
            SignalName Signal = new SignalName(this);
            // Shown modally over the parent form; the dialog is created with this control as its
            // argument and disposed once it closes.
            Signal.ShowDialog(this.FindForm());
            Signal.Dispose();
        }
	}
}
