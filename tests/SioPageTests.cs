/*
 * Checks the port and node serial pages against the store. Each test overrides some of Program's
 * defaults, opens a page through Host, reads what it shows, changes controls and saves with
 * UpdateData(true). It then compares the store's strings. Stored codes differ from what the pages
 * show: speed "0192" shows as "19200", and siotype 4 selects RS-422 4-wire. Entries that are out
 * of range or not numbers must not fail the save; the last accepted value is kept instead.
 */
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Editor;
using Xunit;

namespace BradeVel.Drivers.LORBEDEX_RKCS.Tests
{
	public class SioPageTests
	{
		[Fact]
		public void PortPageLoadsThenSavesEverySetting()
		{
			SettingsStore store = Program.CreateStore("[sio],siotype=4", "[sio],speed=0192", "[sio],length=1",
				"[sio],parity=2", "[sio],stop=2", "[sio],timeout=10", "[sio],retry=5", "[sio],txwait=7");
			var page = Host.Open<PortSIOControl>(store, "guiportsio");
			// The page is shown so that Visible reflects the page's own choices, which gives the
			// hidden-station check meaning.
			using (Host.Show(page))
			{
				Assert.True(Host.Get<RadioButton>(page, "rdRS422_4").Checked);
				Assert.Equal("19200", Host.Get<ComboBox>(page, "cbSpeed").Text);
				Assert.True(Host.Get<RadioButton>(page, "rdLength7").Checked);
				Assert.True(Host.Get<RadioButton>(page, "rdParityEven").Checked);
				Assert.True(Host.Get<RadioButton>(page, "rdStop2").Checked);
				Assert.Equal(10, Host.Get<NumericUpDown>(page, "udTimeout").Value);
				// The station row is hidden and the flow panel disabled on this page.
				Assert.False(page.ControlGet("udStation").Visible);
				Assert.False(page.ControlGet("panel5").Enabled);

				Host.Get<RadioButton>(page, "rdRS232c").Checked = true;
				// Index 6 of the speed list is expected to save as code "1152".
				Host.Get<ComboBox>(page, "cbSpeed").SelectedIndex = 6;
				Host.Get<RadioButton>(page, "rdParityOdd").Checked = true;
				Host.Get<NumericUpDown>(page, "udRetry").Text = "9";
				Assert.Equal(0u, page.UpdateData(true));
			}
			// Length was not changed, so it keeps "1"; timeout and txwait must still save their
			// loaded values.
			Assert.Equal("1", store["[sio],siotype"]);
			Assert.Equal("1152", store["[sio],speed"]);
			Assert.Equal("4", store["[sio],parity"]);
			Assert.Equal("1", store["[sio],length"]);
			Assert.Equal("10", store["[sio],timeout"]);
			Assert.Equal("9", store["[sio],retry"]);
			Assert.Equal("7", store["[sio],txwait"]);
		}

		[Fact]
		public void PortEntriesOutOfRangeFallBackToTheLastAccepted()
		{
			SettingsStore store = Program.CreateStore("[sio],timeout=10", "[sio],retry=5", "[sio],txwait=7");
			var page = Host.Open<PortSIOControl>(store, "guiportsio");
			// 200 lies inside the 0..999 range of the base page's boxes, so only the page's own
			// range can reject it. The box is expected to show "10" again after the save.
			Host.Get<NumericUpDown>(page, "udTimeout").Text = "200";
			Host.Get<NumericUpDown>(page, "udRetry").Text = "1000";
			Assert.Equal(0u, page.UpdateData(true));
			Assert.Equal("10", store["[sio],timeout"]);
			Assert.Equal("5", store["[sio],retry"]);
			Assert.Equal("10", page.ControlGet("udTimeout").Text);

			// Text that is not a number falls back the same way.
			page.ControlGet("udTimeout").Text = "";
			page.ControlGet("udRetry").Text = "-1";
			page.ControlGet("udTxWait").Text = "x";
			Assert.Equal(0u, page.UpdateData(true));
			Assert.Equal("10", store["[sio],timeout"]);
			Assert.Equal("5", store["[sio],retry"]);
			Assert.Equal("7", store["[sio],txwait"]);
		}

		[Fact]
		public void NodePageLoadsThenSavesSeriesAndAddress()
		{
			SettingsStore store = Program.CreateStore("[node],model=15", "[node],DevAdd=7");
			var page = Host.Open<MachineSIOControl>(store, "guimachinesio");
			ComboBox series = Host.Get<ComboBox>(page, "cbSeries");
			// The series list has 23 entries, and the model code is the selected position: model
			// 15 selects index 15.
			Assert.Equal(23, series.Items.Count);
			Assert.Equal(15, series.SelectedIndex);
			Assert.Equal(7, Host.Get<NumericUpDown>(page, "udDevAdd").Value);

			series.SelectedIndex = 22;
			page.ControlGet("udDevAdd").Text = "42";
			Assert.Equal(0u, page.UpdateData(true));
			Assert.Equal("22", store["[node],model"]);
			Assert.Equal("42", store["[node],DevAdd"]);
		}

		[Fact]
		public void NodeAddressAboveRangeOrEmptyFallsBackToTheLastAccepted()
		{
			SettingsStore store = Program.CreateStore("[node],DevAdd=7");
			var page = Host.Open<MachineSIOControl>(store, "guimachinesio");
			// Both a value above range and an empty box must save without error and leave "7" in
			// the store.
			foreach (string typed in new[] { "150", "" })
			{
				page.ControlGet("udDevAdd").Text = typed;
				Assert.Equal(0u, page.UpdateData(true));
				Assert.Equal("7", store["[node],DevAdd"]);
			}
		}

		[Fact]
		public void DefaultButtonsPutTheEditorDefaultsBack()
		{
			// Both pages share one store, so each page's Default button resets only its own keys
			// in that store.
			SettingsStore store = Program.CreateStore("[sio],speed=0192", "[sio],timeout=10", "[node],model=15", "[node],DevAdd=7");
			var port = Host.Open<PortSIOControl>(store, "guiportsio");
			var node = Host.Open<MachineSIOControl>(store, "guimachinesio");
			using (Host.Show(port))
			using (Host.Show(node))
			{
				// SetDefaultValue(true) writes the defaults into the store and reloads the page.
				// The timeout goes back to "3" even though this page never saved.
				Host.Get<Button>(port, "bnDefault").PerformClick();
				Host.Get<Button>(node, "bnDefault").PerformClick();
				Assert.Equal("9600", port.ControlGet("cbSpeed").Text);
				Assert.Equal("REX-F9000", node.ControlGet("cbSeries").Text);
			}
			Assert.Equal("0096", store["[sio],speed"]);
			Assert.Equal("3", store["[sio],timeout"]);
			Assert.Equal("0", store["[node],model"]);
			Assert.Equal("1", store["[node],DevAdd"]);
		}

		[Fact]
		public void SummariesShowWhatEachPageShows()
		{
			// Summaries are taken straight from the driver, with no page opened by the test.
			var driver = Program.LoadDriver(Program.CreateStore("[sio],speed=0192", "[sio],parity=4", "[node],model=15", "[node],DevAdd=7"));
			string sio = (string)driver.GetPropertySummary(1, "[sio,summary]");
			Assert.Contains("Baud rate: 19200", sio);
			Assert.Contains("Parity: Odd", sio);
			Assert.Contains("Timeout: 3", sio);
			string node = (string)driver.GetPropertySummary(1, "[node,summary]");
			Assert.Contains("Series: SR-Mini-HG(A-B)", node);
			Assert.Contains("Device address: 7", node);
			// No summary is expected for the device key, so it answers null.
			Assert.Null(driver.GetPropertySummary(1, "[dev,summary]"));
		}
	}
}
