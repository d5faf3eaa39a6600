// Stand-in of the editor's driver base-class library: the serial port page's base, holding
// every control that the driver names, with a title label for each [sio] setting.
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class PortSIOControl : DriverControl
	{
		private const int FieldLeft = 104;
		private int rowTop = 8;

		public PortSIOControl()
		{
			Row("lbSioType", "Interface", "[sio],siotype", Radios("panel1", "rdRS232c", "RS-232C", "rdRS422_2", "RS-422 2-wire", "rdRS422_4", "RS-422 4-wire"));
			Row("lbSpeed", "Baud rate", "[sio],speed", new ComboBox { Name = "cbSpeed", DropDownStyle = ComboBoxStyle.DropDownList });
			Row("lbLength", "Data length", "[sio],length", Radios("panel2", "rdLength7", "7 bits", "rdLength8", "8 bits"));
			Row("lbParity", "Parity", "[sio],parity", Radios("panel3", "rdParityNone", "None", "rdParityEven", "Even", "rdParityOdd", "Odd"));
			Row("lbStop", "Stop bits", "[sio],stop", Radios("panel4", "rdStop1", "1 bit", "rdStop2", "2 bits"));
			Row("lbFlow", "Flow control", "[sio],flow", Radios("panel5", "rdFlowNone", "None"));
			Row("lbTimeout", "Timeout", "[sio],timeout", UpDown("udTimeout"));
			Row("lbRetry", "Retries", "[sio],retry", UpDown("udRetry"));
			Row("lbTxWait", "Send delay", "[sio],txwait", UpDown("udTxWait"));
			Row("lbStation", "Station", null, UpDown("udStation"));

			Button bnDefault = new Button { Name = "bnDefault", Text = "Default" };
			bnDefault.Click += delegate { SetDefaultValue(true); };
			Controls.Add(bnDefault);
		}

		private void Row(string labelName, string title, string key, Control field)
		{
			Controls.Add(new Label { Name = labelName, Text = title, Location = new Point(8, rowTop + 4), AutoSize = true });
			field.Location = new Point(FieldLeft, rowTop);
			Controls.Add(field);
			if (key != null)
				m_TitleTbl[key] = title;
			rowTop += 28;
		}

		private static Panel Radios(string panelName, params string[] namesAndTexts)
		{
			Panel panel = new Panel { Name = panelName, Size = new Size(330, 24) };
			for (int i = 0; i < namesAndTexts.Length; i += 2)
				panel.Controls.Add(new RadioButton { Name = namesAndTexts[i], Text = namesAndTexts[i + 1], Location = new Point(i / 2 * 110, 2), Width = 108 });
			return panel;
		}

		/// <summary>Takes 0..999, so that the page's own checks decide.</summary>
		private static NumericUpDown UpDown(string name)
		{
			return new NumericUpDown { Name = name, Maximum = 999, Width = 60 };
		}
	}
}
