using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Editor;

namespace BradeVel.Drivers.LORBEDEX_RKCS.Tests
{
	/// <summary>Joins the driver to the store as the editor stand-in does.</summary>
	static class Host
	{
		public static T Open<T>(SettingsStore store, string group) where T : DriverControl
		{
			return (T)Program.OpenPage(Program.LoadDriver(store), store, group);
		}

		public static T Get<T>(DriverControl page, string name) where T : Control
		{
			return (T)page.ControlGet(name);
		}

		/// <summary>A shown, non-modal window, so that visibility and PerformClick behave as on screen.</summary>
		public static Form Show(Control content)
		{
			Form window = new Form();
			window.Controls.Add(content);
			window.Show();
			return window;
		}
	}
}
