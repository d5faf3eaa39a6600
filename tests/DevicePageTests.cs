/*
 * Checks the device address page. Each test builds a store with a model code and, if given, a
 * stored "dev,address", then opens a group's page through Host. It then reads or types the channel
 * list, the decimal digit box and the address box. Saving with UpdateData(true) must give the
 * address string in the store's own format: "C/" only for the channel models, then the digit, then
 * a space (none for model 22), then the address. Open, Enter and AssertShows take their values in
 * one order: channel, digit, address.
 */
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Editor;
using Xunit;

namespace BradeVel.Drivers.LORBEDEX_RKCS.Tests
{
	public class DevicePageTests
	{
		/// <summary>
		/// Host.Open goes through Program.OpenPage, which runs ControlInitialize and then a load.
		/// "dev,model" is copied from "[node],model" because it is never set here. A null address
		/// leaves "dev,address" unset, so the page's own fallback can be tested.
		/// </summary>
		private static DeviceControl Open(string group, string model, string address = null)
		{
			SettingsStore store = Program.CreateStore("[node],model=" + model);
			if (address != null)
				store["dev,address"] = address;
			return Host.Open<DeviceControl>(store, group);
		}

		private static void Enter(DeviceControl page, string channel, string point, string address)
		{
			page.ControlGet("ComboDeviceType").Text = channel;
			page.ControlGet("cbDecimalPoint").Text = point;
			page.EditAddress.Text = address;
		}

		private static void AssertShows(DeviceControl page, string channel, string point, string address)
		{
			Assert.Equal(channel, page.ControlGet("ComboDeviceType").Text);
			Assert.Equal(point, page.ControlGet("cbDecimalPoint").Text);
			Assert.Equal(address, page.EditAddress.Text);
		}

		[Fact]
		public void ChannelModelSavesThenLoadsChannelDecimalAndAddress()
		{
			// Model 15 is a channel model, so "3/1 M1" reads as channel 3, digit 1 and address M1.
			// It is written back the same way, with the "3/" prefix and the space.
			DeviceControl page = Open("guiworddevice", "15", "1/0 00");
			Enter(page, "3", "1", "M1");
			Assert.Equal(0u, page.UpdateData(true));
			Assert.Equal("3/1 M1", page.API["dev,address"]);

			AssertShows(Open("guiworddevice", "15", "3/1 M1"), "3", "1", "M1");
		}

		[Fact]
		public void ChannelListAndSeparatorFollowModelAndGroup()
		{
			// The two arrays pair by position; for example, model 19 must offer 4 channels,
			// numbered from "1".
			int[] models = { 15, 16, 19, 20, 21, 22 };
			int[] channels = { 20, 96, 4, 8, 12, 192 };
			for (int i = 0; i < models.Length; i++)
			{
				ComboBox list = (ComboBox)Open("guidsystemdevice", models[i].ToString()).ControlGet("ComboDeviceType");
				Assert.Equal(channels[i], list.Items.Count);
				Assert.Equal("1", list.Items[0]);
				Assert.True(list.Enabled);
			}
			// Model 0 has no channels, so the channel list is expected to be disabled.
			Assert.False(Open("guiworddevice", "0").ControlGet("ComboDeviceType").Enabled);

			DeviceControl bit = Open("guibitdevice", "0"), word = Open("guiworddevice", "0");
			// WinForms reports Visible as true only once the parent window is shown, so both pages
			// are hosted in shown windows before the checks.
			using (Host.Show(bit))
			using (Host.Show(word))
			{
				Assert.Equal(".", bit.ControlGet("BtnSep").Text);
				Assert.True(bit.ControlGet("BtnSep").Visible);
				Assert.False(word.ControlGet("BtnSep").Visible);
			}
		}

		[Fact]
		public void ModelWithoutChannelSavesAndLoadsDecimalAndAddress()
		{
			// Model 0 carries no channel, so the channel box stays empty and "1 M1" splits into
			// digit 1 and address M1.
			DeviceControl page = Open("guiworddevice", "0", "1 M1");
			AssertShows(page, "", "1", "M1");
			Enter(page, "", "2", "S1");
			Assert.Equal(0u, page.UpdateData(true));
			Assert.Equal("2 S1", page.API["dev,address"]);
		}

		[Fact]
		public void SrzZComAddressFollowsTheDecimalWithNoSpace()
		{
			// After the digit, "M01" is neither "0000" nor a space, so the address starts right
			// after the digit. Saving writes "5/3S01" with no space.
			DeviceControl page = Open("guiworddevice", "22", "2/0M01");
			AssertShows(page, "2", "0", "M01");
			Enter(page, "5", "3", "S01");
			Assert.Equal(0u, page.UpdateData(true));
			Assert.Equal("5/3S01", page.API["dev,address"]);
		}

		[Fact]
		public void UnsetOrUnreadableAddressLoadsAndStoresTheDefault()
		{
			// With no address stored, the page is expected to load the default and store it at
			// once. For model 22 the bit default is "0 000.0", which parses to channel 1, digit 0
			// and address "000.0". It is written back as "1/0000.0".
			DeviceControl unset = Open("guibitdevice", "22");
			AssertShows(unset, "1", "0", "000.0");
			Assert.Equal("1/0000.0", unset.API["dev,address"]);

			// "x" fails because its first character is not a digit. The word default for model 0
			// is then "0 00".
			DeviceControl unreadable = Open("guiworddevice", "0", "x");
			AssertShows(unreadable, "", "0", "00");
			Assert.Equal("0 00", unreadable.API["dev,address"]);
		}

		[Fact]
		public void EmptyAddressIsNotSaved()
		{
			// An empty address must make the save fail and leave the stored string untouched.
			DeviceControl page = Open("guiworddevice", "15", "3/1 M1");
			page.EditAddress.Text = "";
			Assert.NotEqual(0u, page.UpdateData(true));
			Assert.Equal("3/1 M1", page.API["dev,address"]);
		}
	}
}
