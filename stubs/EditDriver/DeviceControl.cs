// Stand-in of the editor's driver base-class library: the device address page's base, with
// the channel list, the address box and a keypad whose keys only carry their labels.
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class DeviceControl : DriverControl
	{
		private static readonly string[] KeypadRows = { "7 8 9 A B Back", "4 5 6 C D Clr", "1 2 3 E F Ent", "0 Sep" };

		public DeviceControl()
		{
			Controls.Add(new ComboBox { Name = "ComboDeviceType", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(8, 8), Width = 80 });
			Controls.Add(new TextBox { Name = "EditAddress", Location = new Point(8, 36), Width = 200 });
			for (int row = 0; row < KeypadRows.Length; row++)
			{
				string[] keys = KeypadRows[row].Split(' ');
				for (int column = 0; column < keys.Length; column++)
					Controls.Add(new Button { Name = "Btn" + keys[column], Text = keys[column], Location = new Point(8 + column * 40, 66 + row * 30), Size = new Size(38, 28) });
			}
		}

		/// <summary>Prepares the page for a device group, a model code and the address to edit.</summary>
		public virtual void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
		}

		public void SetSeparator(string separator)
		{
			ControlGet("BtnSep").Text = separator;
		}
	}
}
