/*
 * Checks the driver's entry point as loaded under driver id 1. The tests cover its name and maker
 * strings, the page class and group that NewGUI gives for each group, and InQuiry's answers
 * against the store that was handed in.
 */
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Editor;
using Xunit;

namespace BradeVel.Drivers.LORBEDEX_RKCS.Tests
{
	public class DriverPropertyTests
	{
		[Fact]
		public void NameAndMakerComeFromTheStringResources()
		{
			var driver = Program.LoadDriver(Program.CreateStore());
			Assert.Equal("LORBEDEX RKCS Serial", driver.GetPropertyName(1));
			Assert.Equal("LORBEDEX", driver.GetPropertyMakerName(1));
		}

		[Fact]
		public void NewGuiGivesEachGroupItsPageWithStoreAndGroup()
		{
			SettingsStore store = Program.CreateStore();
			var driver = Program.LoadDriver(store);
			var groups = new[] {
				new { Group = "guiportsio", Page = typeof(PortSIOControl) },
				new { Group = "guimachinesio", Page = typeof(MachineSIOControl) },
				new { Group = "guibitdevice", Page = typeof(DeviceControl) },
				new { Group = "guiworddevice", Page = typeof(DeviceControl) },
				new { Group = "guidsystemdevice", Page = typeof(DeviceControl) },
			};
			foreach (var expected in groups)
			{
				var page = (BradeVel.BaseClasses.EditDriver.DriverControl)driver.NewGUI(1, expected.Group);
				Assert.IsType(expected.Page, page);
				Assert.Equal(expected.Group, page.Group);
				// The page must hold the very store passed to SetDriverAPIs, so that its saves
				// land where the editor reads them.
				Assert.Same(store, page.DriverAPIs);
			}
			// An unknown group gives null, which Program.OpenPage and Main report as "no page".
			Assert.Null(driver.NewGUI(1, "guiother"));
		}

		[Fact]
		public void InQuiryPassesToTheHost()
		{
			var driver = Program.LoadDriver(Program.CreateStore());
			// "[sio],speed" is among Program's defaults, so the store holds it; a key never set
			// must give a non-zero answer.
			Assert.Equal(0u, driver.InQuiry(1, "[sio],speed"));
			Assert.NotEqual(0u, driver.InQuiry(1, "[sio],unknown"));
		}
	}
}
