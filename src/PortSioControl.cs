/*
 * Configures the serial-port page for this driver: it limits the speed choices, hides the station
 * fields, disables flow control and moves the defaults button. It copies each setting between its
 * control and its "[sio],…" key, using radio buttons, the speed list and three numeric boxes. The
 * timeout, retry and transmit-wait boxes are checked before each exchange, and rejected text is
 * replaced by the last accepted value, which these fields keep between calls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using System.Resources;


namespace BradeVel.Drivers.LORBEDEX_RKCS
{
	/// <summary>
	/// PortSIOControl ‚ÌŠT—vÚ×‚Ìà–¾‚ğs‚È‚Á‚Ä‚­‚¾‚³‚¢B
	/// </summary>
	public class PortSIOControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
	{
		#region ’è‹`
        /// <summary>
        /// Last accepted values, restored into their boxes when input is rejected. The transmit
        /// wait starts at 0 because it has no initializer.
        /// </summary>
        private decimal decTimeoutOldVal = 3;									//limit 1...127
		private decimal decRetryOldVal = 2;										//limit 0...255
		private decimal decTxWaitOldVal;										//limit 0...255
		#endregion

		public PortSIOControl()
		{
			InitializeComponent();

			ComboBox com = ((ComboBox)ControlGet("cbSpeed"));
			com.Items.Clear();
			// Speed items are added in the same order as the codes passed to DDX_Combo in
			// DoDataExchange; both lists must stay aligned.
			com.Items.AddRange(new object[] {"2400", "4800", "9600", "19200", "38400", "57600", "115200"});
			
			ControlShow("lbStation", false);
			ControlShow("udStation", false);

			ControlEnable("panel5", false);		//FlowControl
			ControlEnable("lbFlow", false);

			Button bnOK = ((Button)ControlGet("bnDefault"));		//bnDefault
			// Places the defaults button in the bottom-right corner of this control.
			Point p = new Point(this.Size.Width  - bnOK.Size.Width,
							    this.Size.Height - bnOK.Size.Height);
			bnOK.Location = p;
		}


		#region Component Designer generated code
		/// <summary> 
		/// •K—v‚ÈƒfƒUƒCƒiƒ‚[ƒh•Ï”B
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary> 
		/// g—p‒†‚ÌƒŠƒ\[ƒX‚ğ‚·‚×‚ÄƒNƒŠ[ƒ“ƒAƒbƒv‚µ‚Ü‚·B
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// ƒfƒUƒCƒ“ƒTƒ|[ƒg‚É•K—v‚ÈƒƒTƒbƒh‚Å‚·B‚±‚Ìƒƒ\ƒbƒhŠT—p‚ğ
		/// ƒR[ƒh ƒGƒfƒBƒ^‚Å•ÏX‚µ‚È‚¢‚Å‚­‚¾‚³‚¢B
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( PortSIOControl ) );
            this.AccessibleDescription = resources.GetString( "$this.AccessibleDescription" );
            this.AccessibleName = resources.GetString( "$this.AccessibleName" );
            this.AutoScroll = ( (bool)( resources.GetObject( "$this.AutoScroll" ) ) );
            this.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMargin" ) ) );
            this.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMinSize" ) ) );
            this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
            this.Enabled = ( (bool)( resources.GetObject( "$this.Enabled" ) ) );
            this.Font = ( (System.Drawing.Font)( resources.GetObject( "$this.Font" ) ) );
            this.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "$this.ImeMode" ) ) );
            this.Location = ( (System.Drawing.Point)( resources.GetObject( "$this.Location" ) ) );
            this.Name = "PortSIOControl";
            this.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "$this.RightToLeft" ) ) );
            this.Size = ( (System.Drawing.Size)( resources.GetObject( "$this.Size" ) ) );
        }
		#endregion


        /// <summary>
        /// Šg‰ººˆ‚Ìƒoƒuƒ‹‚©‚ç’l‚ğæ“¾A‚Ü‚½‚ÍAƒoƒuƒ‹‚ÉŠi”[‚·‚é‚±‚Æ‚ª‚Å‚«‚Ü‚·
        /// </summary>
        /// <param name="bSave">
        /// true     : SIOÌßÝ’è‚ðÝ¯Ä±¸ÝÄŠK‘w‚ÓÆíy‚èÄÝ‚·
        /// false    : SIOÌßÝ’è‚ðÝ¯Ä±¸ÝÄŠK‘wb‚ã‚çæ“¾‚·‚é
        /// </param>
        /// <returns>
        /// 0        : ³íÔºØ½
        /// </returns>
		public override uint	DoDataExchange(bool bSave)
		{
            // SIO/SIOÀÌã°®³¾×°
			DDX_Radio( bSave, "rdRS232c", "[sio],siotype", "1");
			DDX_Radio( bSave, "rdRS422_2", "[sio],siotype", "2");
			DDX_Radio( bSave, "rdRS422_4", "[sio],siotype", "4");
			// Codes follow the speed items' order, so "2400" pairs with "0024" and "115200" with
			// "1152".
			DDX_Combo(bSave, "cbSpeed", "[sio],speed", "0024", "0048", "0096", "0192", "0384", "0576", "1152");
            //  ÃŞ°À¿°·°
			DDX_Radio( bSave, "rdLength7", "[sio],length", "1");
			DDX_Radio( bSave, "rdLength8", "[sio],length", "2");
            // Ô·²ÁÃİÁ
			DDX_Radio( bSave, "rdParityNone", "[sio],parity", "1");
			DDX_Radio( bSave, "rdParityEven", "[sio],parity", "2");
			DDX_Radio( bSave, "rdParityOdd",  "[sio],parity", "4");

            //	Æ­¯Ìß
			DDX_Radio( bSave, "rdStop1", "[sio],stop", "1");
			DDX_Radio( bSave, "rdStop2", "[sio],stop", "2");
			DDX_Radio( bSave, "rdFlowNone", "[sio],flow", "1");

            //  Ô¯¸Ônimeoutj
			#region ŠJnÀÛ‚Ìuª¯¸Ä³ÊÞ°À‚ÌİÌ§²İÄŞ
			NumericUpDown	udBox;
			UInt32			Val;

			bool	FlagTimeout = false;

			udBox = (NumericUpDown)ControlGet("udTimeout");
			// Text of four or more characters, or text that UInt32.TryParse does not take (empty,
			// negative or non-numeric), is rejected and brings back the last accepted value.
			if (udBox.Text.Length < 4 && UInt32.TryParse(udBox.Text, out Val)){
				// The 1 to 127 range is checked only when saving. Saving the text "200" fails the
				// range and restores the last accepted timeout, 3 at first.
				if ( bSave ){
					if (Val < 1 || Val > 127)
						FlagTimeout = true;
				}
			}else{
				FlagTimeout = true;
			}

			if (FlagTimeout == true){
				udBox.Text = decTimeoutOldVal.ToString() ;
				udBox.Value = decTimeoutOldVal;
			}
			DDX_Text(bSave, udBox, "[sio],timeout");
			// Records the value after the exchange, so the next rejection restores it.
			decTimeoutOldVal = udBox.Value;

            //  ÀÄ²
            udBox = (NumericUpDown)ControlGet("udRetry"); 
			// At most three digits are accepted, and text that fails to parse restores the last
			// accepted retry count.
			if (udBox.Text.Length < 4 && UInt32.TryParse(udBox.Text, out Val)){
				if ( bSave ){
					if (Val < 0 || Val > 255){
						udBox.Text = decRetryOldVal.ToString() ;
						udBox.Value = decRetryOldVal;
					}
				}
			}else{
				udBox.Text = decRetryOldVal.ToString() ;
				udBox.Value = decRetryOldVal;
			}
			DDX_Text(bSave, udBox, "[sio],retry");
			decRetryOldVal = udBox.Value;

            //  ØÃŞ³°ÄÞÀÝîÅ°nTxwaitj

			udBox = (NumericUpDown)ControlGet("udTxWait");
			// Same three-digit and parse check as for retry, restoring the last accepted transmit
			// wait.
			if (udBox.Text.Length < 4 && UInt32.TryParse(udBox.Text, out Val)){
				if ( bSave ){
					if (Val < 0 || Val > 255){
						udBox.Text = decTxWaitOldVal.ToString();
						udBox.Value = decTxWaitOldVal;
					}
				}
			}else{
				udBox.Text = decTxWaitOldVal.ToString();
				udBox.Value = decTxWaitOldVal;
			}
			DDX_Text(bSave, udBox, "[sio],txwait");
			decTxWaitOldVal = udBox.Value;
			#endregion

			// Reports success whatever values were exchanged.
			return 0;
		}

	}
}
