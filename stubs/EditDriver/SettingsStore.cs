// Stand-in of the editor's settings store for one driver, with the editor's device-address
// conversion. Values are strings; a key that was never set answers null.
using System;
using System.Collections;
using System.Text;

namespace BradeVel.BaseClasses.EditDriver
{
	public class SettingsStore : IDriverAPIs
	{
		/// <summary>Model codes whose addresses carry a channel, written "C/" in front.</summary>
		private static readonly ushort[] ChannelModels = { 15, 16, 19, 20, 21, 22 };
		/// <summary>The one model whose address follows the decimal digit with no space.</summary>
		private const ushort SrzZCom = 22;
		private const int AddressStart = 4;

		private readonly Hashtable values;
		private readonly Hashtable defaults;

		public SettingsStore(IDictionary defaults)
		{
			this.defaults = new Hashtable(defaults);
			values = new Hashtable(defaults);
		}

		public object this[string key]
		{
			get { return values[key]; }
			set { values[key] = value; }
		}

		public ICollection Keys
		{
			get { return values.Keys; }
		}

		/// <summary>Puts the editor's default back under key.</summary>
		public void Reset(string key)
		{
			values[key] = defaults[key];
		}

		/// <summary>
		/// Reads "[C/]D", then "0000", one space or nothing, then the address. The item holds the
		/// decimal digit in byte 0, the zero-based channel in byte 3 and the address from byte 4.
		/// </summary>
		public uint StringToDeviceItem(ushort model, string text, out byte[] item, bool bit)
		{
			item = null;
			if (string.IsNullOrEmpty(text))
				return 1;
			int channel = 1, pos = 0;
			int slash = text.IndexOf('/');
			if (slash >= 0)
			{
				if (!int.TryParse(text.Substring(0, slash), out channel) || channel < 1 || channel > 255)
					return 1;
				pos = slash + 1;
			}
			if (pos >= text.Length || text[pos] < '0' || text[pos] > '9')
				return 1;
			byte point = (byte)(text[pos++] - '0');
			if (string.CompareOrdinal(text, pos, "0000", 0, 4) == 0)
				pos += 4;
			else if (pos < text.Length && text[pos] == ' ')
				pos++;
			if (pos >= text.Length)
				return 1;
			byte[] address = Encoding.UTF8.GetBytes(text.Substring(pos));
			item = new byte[AddressStart + address.Length];
			item[0] = point;
			item[3] = (byte)(channel - 1);
			address.CopyTo(item, AddressStart);
			return 0;
		}

		/// <summary>Writes "C/" for the channel models, the decimal digit, a space but for SRZ_Z_COM, the address.</summary>
		public uint DeviceItemToString(ushort model, byte[] item, out string text, bool bit)
		{
			text = null;
			if (item == null || item.Length <= AddressStart)
				return 1;
			text = (Array.IndexOf(ChannelModels, model) >= 0 ? (item[3] + 1) + "/" : "")
				+ item[0] + (model == SrzZCom ? "" : " ")
				+ Encoding.UTF8.GetString(item, AddressStart, item.Length - AddressStart);
			return 0;
		}

		/// <summary>Channel 1, decimal 0, address 00 (000 for SRZ_Z_COM); kind 1 (bit) adds ".0".</summary>
		public uint GetDefaultAddress(ushort model, byte kind, out byte[] item)
		{
			string address = (model == SrzZCom ? "000" : "00") + (kind == 1 ? ".0" : "");
			return StringToDeviceItem(model, "0 " + address, out item, kind == 1);
		}
	}
}
