// Stand-in of the editor's driver base-class library: the two interfaces that the driver uses.
namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>What DriverProperty.NewGUI hands to the editor.</summary>
	public interface IDriverControl
	{
	}

	/// <summary>The editor's settings store for one driver. The three methods return 0 on success.</summary>
	public interface IDriverAPIs
	{
		object this[string key] { get; set; }
		uint StringToDeviceItem(ushort model, string text, out byte[] item, bool bit);
		uint DeviceItemToString(ushort model, byte[] item, out string text, bool bit);
		uint GetDefaultAddress(ushort model, byte kind, out byte[] item);
	}
}
