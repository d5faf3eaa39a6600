// Stand-in of the HMI screen editor: it creates the settings store with the editor's defaults,
// hands it to the driver for driver id 1 and opens one of the driver's pages, or prints the
// summaries. Usage: Editor.exe [group] [key=value ...]
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Editor
{
	public static class Program
	{
		public const uint DriverID = 1;

		private static readonly string[] Defaults =
		{
			"[sio],siotype=1", "[sio],speed=0096", "[sio],length=2", "[sio],parity=1", "[sio],stop=1",
			"[sio],flow=1", "[sio],timeout=3", "[sio],retry=2", "[sio],txwait=0",
			"[node],model=0", "[node],DevAdd=1",
		};

		/// <summary>The store as the editor makes it: its defaults, then the given key=value settings.</summary>
		public static SettingsStore CreateStore(params string[] settings)
		{
			SettingsStore store = new SettingsStore(Parse(Defaults));
			foreach (DictionaryEntry setting in Parse(settings))
				store[(string)setting.Key] = setting.Value;
			if (store["dev,model"] == null)
				store["dev,model"] = store["[node],model"];
			return store;
		}

		/// <summary>The driver as the editor loads it, with the store handed in.</summary>
		public static BradeVel.Drivers.LORBEDEX_RKCS.DriverProperty LoadDriver(SettingsStore store)
		{
			BradeVel.Drivers.LORBEDEX_RKCS.DriverProperty driver = new BradeVel.Drivers.LORBEDEX_RKCS.DriverProperty();
			driver.SetDriverAPIs(DriverID, store);
			return driver;
		}

		/// <summary>The page of group as the editor opens it: created, initialised for its device, loaded.</summary>
		public static DriverControl OpenPage(DriverProperty driver, SettingsStore store, string group)
		{
			DriverControl page = driver.NewGUI(DriverID, group) as DriverControl;
			if (page == null)
				return null;
			DeviceControl device = page as DeviceControl;
			if (device != null)
				device.ControlInitialize(group, Convert.ToUInt16(store["dev,model"]), (string)store["dev,address"]);
			page.UpdateData(false);
			return page;
		}

		private static Hashtable Parse(string[] settings)
		{
			Hashtable parsed = new Hashtable();
			foreach (string setting in settings)
			{
				int equals = setting.IndexOf('=');
				parsed[setting.Substring(0, equals)] = setting.Substring(equals + 1);
			}
			return parsed;
		}

		[STAThread]
		public static int Main(string[] args)
		{
			string group = args.Length > 0 && args[0].IndexOf('=') < 0 ? args[0] : null;
			SettingsStore store = CreateStore(args.Skip(group == null ? 0 : 1).ToArray());
			DriverProperty driver = LoadDriver(store);
			Console.WriteLine("Name: {0}", driver.GetPropertyName(DriverID));
			Console.WriteLine("Maker: {0}", driver.GetPropertyMakerName(DriverID));
			if (group == null)
			{
				Console.Write(driver.GetPropertySummary(DriverID, "[sio,summary]"));
				Console.Write(driver.GetPropertySummary(DriverID, "[node,summary]"));
				return 0;
			}
			DriverControl page = OpenPage(driver, store, group);
			if (page == null)
			{
				Console.WriteLine("The driver has no page for {0}.", group);
				return 1;
			}
			Application.Run(Window(page, store));
			return 0;
		}

		private static Form Window(DriverControl page, SettingsStore store)
		{
			Form window = new Form { Text = page.Group, ClientSize = new Size(page.Width, page.Height + 40) };
			Button ok = new Button { Text = "OK", Location = new Point(page.Width - 160, page.Height + 8) };
			Button cancel = new Button { Text = "Cancel", Location = new Point(page.Width - 80, page.Height + 8) };
			ok.Click += delegate
			{
				if (page.UpdateData(true) != 0)
				{
					Console.WriteLine("Nothing was saved.");
					return;
				}
				foreach (string key in store.Keys.Cast<string>().OrderBy(key => key, StringComparer.Ordinal))
					Console.WriteLine("{0}={1}", key, store[key]);
				window.Close();
			};
			cancel.Click += delegate { window.Close(); };
			window.Controls.AddRange(new Control[] { page, ok, cancel });
			return window;
		}
	}
}
