/*
 * Checks the SignalName picker that the device page opens. Each test stores a model and an
 * address, opens the page, and points its path at an SDF file beside the test assembly. It then
 * builds the dialog on that page. List items hold the symbol before a tab, and Symbols keeps just
 * that part. The tests expect a selection to write its symbol into the page's address box at once.
 * They also check what OK, Cancel, search and resizing then do to the page and the dialog.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BradeVel.Editor;
using Xunit;

namespace BradeVel.Drivers.LORBEDEX_RKCS.Tests
{
	public class SignalNameTests
	{
		/// <summary>The page, and its picker on the SDF file that Details opens for the model.</summary>
		private static SignalName Open(string group, string model, string address, string file, out DeviceControl page)
		{
			// The address goes in through CreateStore, so it is parsed when the page loads, before
			// the dialog exists.
			var store = Program.CreateStore("[node],model=" + model, "dev,address=" + address);
			page = Host.Open<DeviceControl>(store, group);
			// The path is set before the dialog is constructed; the tests read the list without
			// showing the dialog.
			page.path = Path.Combine(Path.GetDirectoryName(typeof(DeviceControl).Assembly.Location), "SDF", file);
			return new SignalName(page);
		}

		private static ListBox List(SignalName dialog)
		{
			// The string indexer of Controls matches only direct children by name, so these
			// controls must sit directly on the dialog.
			return (ListBox)dialog.Controls["lbSignalName"];
		}

		private static string[] Symbols(ListBox list)
		{
			return list.Items.Cast<string>().Select(item => item.Split('\t')[0]).ToArray();
		}

		[Fact]
		public void DetailsListsPreselectsPicksAndKeepsThePickOnOk()
		{
			DeviceControl page;
			SignalName dialog = Open("guiworddevice", "0", "1 S1", "REX-F9000.sdf", out page);
			ListBox list = List(dialog);
			Assert.Equal(new[] { "M1", "S1", "A1", "O1", "R1" }, Symbols(list));
			// The page's address "S1" is expected to preselect its own entry at index 1.
			Assert.Equal(1, list.SelectedIndex);

			list.SelectedIndex = 3;
			Assert.Equal("O1", page.EditAddress.Text);
			// PerformClick raises Click only when the button can be selected, which needs a shown
			// form.
			dialog.Show();
			((Button)dialog.Controls["btSelect"]).PerformClick();
			// Closing a shown, non-modal form disposes it.
			Assert.True(dialog.IsDisposed);
			Assert.Equal(0u, page.UpdateData(true));
			// Model 0 has no channel. The digit 1 loaded from "1 S1" is kept, and only the address
			// changes to O1.
			Assert.Equal("1 O1", page.API["dev,address"]);
		}

		[Fact]
		public void BitModeListsBitEntriesAndLoneSymbols()
		{
			DeviceControl page;
			// In bit mode on model 22, "1/0A01.02" gives address A01.02, which is expected to
			// preselect index 3 among bit entries and lone symbols.
			ListBox list = List(Open("guibitdevice", "22", "1/0A01.02", "SRZ-Z-COM.sdf", out page));
			Assert.Equal(new[] { "M01", "S01", "A01.01", "A01.02", "O01", "R01" }, Symbols(list));
			Assert.Equal(3, list.SelectedIndex);
			list.SelectedIndex = 2;
			Assert.Equal("A01.01", page.EditAddress.Text);
			list.SelectedIndex = 0;
			// A lone symbol picked in bit mode is expected to get a bit part added. Here that is
			// ".00"; with REX-F.sdf on model 1, below, it is ".0".
			Assert.Equal("M01.00", page.EditAddress.Text);

			ListBox oneDigit = List(Open("guibitdevice", "1", "1 A1.2", "REX-F.sdf", out page));
			oneDigit.SelectedIndex = 0;
			Assert.Equal("M1.0", page.EditAddress.Text);
		}

		[Fact]
		public void CancelPutsBackTheAddressThePageHad()
		{
			DeviceControl page;
			SignalName dialog = Open("guiworddevice", "0", "1 S1", "REX-F9000.sdf", out page);
			List(dialog).SelectedIndex = 4;
			dialog.Show();
			((Button)dialog.Controls["btCancle"]).PerformClick();
			// Index 4 had already written its symbol into the box, but Cancel must restore the
			// "S1" the page had before.
			Assert.Equal("S1", page.EditAddress.Text);
		}

		[Fact]
		public void SelectOnAListThatFailedToLoadClosesAndKeepsTheAddress()
		{
			DeviceControl page;
			// GetTempFileName creates an empty file. The dialog reads it while being built, and
			// the file is deleted right after.
			string empty = Path.GetTempFileName();
			SignalName dialog = Open("guiworddevice", "0", "1 S1", empty, out page);
			File.Delete(empty);
			Assert.Equal(0, List(dialog).Items.Count);
			dialog.Show();
			((Button)dialog.Controls["btSelect"]).PerformClick();
			Assert.True(dialog.IsDisposed);
			Assert.Equal("S1", page.EditAddress.Text);
		}

		[Fact]
		public void SearchFindsTheNextEntryIgnoringCaseAndWrapsRound()
		{
			DeviceControl page;
			SignalName dialog = Open("guiworddevice", "0", "1 S1", "REX-F9000.sdf", out page);
			// The dialog is never closed here, so using disposes it.
			using (dialog)
			{
				dialog.Show();
				// Upper-case text must match ignoring case. Starting from S1 at index 1, the first
				// search lands on O1 and the second wraps round to M1.
				dialog.Controls["tbSearch"].Text = "VALUE";
				Button search = (Button)dialog.Controls["btSearch"];
				search.PerformClick();
				Assert.Equal("O1", page.EditAddress.Text);
				search.PerformClick();
				Assert.Equal("M1", page.EditAddress.Text);
			}
		}

		[Fact]
		public void ResizingMovesTheButtonsAndGrowsTheList()
		{
			DeviceControl page;
			SignalName dialog = Open("guiworddevice", "0", "1 S1", "REX-F9000.sdf", out page);
			Control ok = dialog.Controls["btSelect"], cancel = dialog.Controls["btCancle"];
			Point okAt = ok.Location, cancelAt = cancel.Location;
			Size listSize = List(dialog).Size;

			// The dialog grows by 100 by 60. OK is expected to move down only, Cancel right and
			// down, and the list to grow both ways.
			dialog.Size = new Size(dialog.Width + 100, dialog.Height + 60);
			Assert.Equal(new Point(okAt.X, okAt.Y + 60), ok.Location);
			Assert.Equal(new Point(cancelAt.X + 100, cancelAt.Y + 60), cancel.Location);
			Assert.Equal(new Size(listSize.Width + 100, listSize.Height + 60), List(dialog).Size);
		}
	}
}
