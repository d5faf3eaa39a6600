/*
 * Supplies the driver's property information to the host. NewGUI maps a group string to a new
 * settings control and gives it the driver's APIs. GetPropertySummary reuses NewGUI to build a
 * temporary control only to read its summary. The name and maker getters read strings from the
 * assembly's resources.
 */
namespace BradeVel.Drivers.LORBEDEX_RKCS
{
  using System;
  using System.Windows.Forms;
  using System.Resources;
  using System.Reflection;
  using BradeVel.BaseClasses.EditDriver;

public class DriverProperty  : BradeVel.BaseClasses.EditDriver.DriverProperty {

	public DriverProperty()
	{
	}

	/// <summary>
	/// Unknown groups yield null. The bit, word and system device groups all get the same
	/// DeviceControl type, and here they differ only by the Group value assigned below.
	/// </summary>
	public override IDriverControl NewGUI(uint DriverID, string Group)
	{
		IDriverControl		gui;
		gui = null;
		if( Group == "guiportsio" ){		// SIO guiが要求された場合
			gui = (IDriverControl)new PortSIOControl ();
		} else if( Group == "guimachinesio" ){		// SIO guiが要求された場合
			gui = (IDriverControl)new MachineSIOControl ();
		} else if( Group == "guibitdevice" ){		// Bit Device guiが要求された場合
			gui = new DeviceControl ();
		} else if( Group == "guiworddevice" ){		// Word Device guiが要求された場合
			gui = new DeviceControl ();
		} else if( Group == "guidsystemdevice" ){		// GUIが要求された場合
			gui = new DeviceControl ();
		}
		// The casts assume every control created above derives from DriverControl; if one does
		// not, they throw InvalidCastException.
		if( gui == null ){
			return null;
		} else {
			((DriverControl)gui).DriverAPIs = DriverAPIs(DriverID);
			((DriverControl)gui).Group = Group;
			return gui;
		}
	}


	public override uint InQuiry( uint DriverID, string Key)
	{
		uint				ret;

		// Adds nothing to the base class answer.
		ret = base.InQuiry(DriverID,Key);
		return ret;
	}





	public override object	GetPropertySummary(
		uint	DriverID,
		string	strKey
		)
	{
		DriverControl		gui;
		
		gui = null;
		// Only the node and SIO summary keys are mapped. Any other key leaves gui null, so null is
		// returned; 'as' also yields null if the control is not a DriverControl.
		switch( strKey ){
			case "[node,summary]":	// ノードdriverの
				gui = NewGUI( DriverID, "guimachinesio" ) as DriverControl;
				break;
			case "[sio,summary]":	// SIO driverの
				gui = NewGUI( DriverID, "guiportsio" ) as DriverControl;
				break;
		}
		
		if( gui == null )
			return null;
		else
			return gui.GetSummary();
	}

	/*	Driver Name取得	*/
	/*		DriverProperty	*/
	public override object GetPropertyName(
		uint	DriverID		/* in:	Driver ID	*/
		)
	{
		string				strResourceName;
		// The resource base name follows the class namespace, here
		// "BradeVel.Drivers.LORBEDEX_RKCS.String", so renaming the namespace breaks the lookup.
		strResourceName = string.Format("{0}.{1}",this.GetType().Namespace,"String");
		ResourceManager		rm
				= new ResourceManager(strResourceName, Assembly.GetExecutingAssembly());
		return rm.GetString("Name");
	}

	/*	Maker Name取得	*/
	/*		DriverProperty	*/
	public override object GetPropertyMakerName(
		uint	DriverID		/* in:	Driver ID	*/
		)
	{
		// Uses the same resource base name as GetPropertyName, and builds a new ResourceManager on
		// every call.
		string				strResourceName;
		strResourceName = string.Format("{0}.{1}",this.GetType().Namespace,"String");
		ResourceManager		rm
				= new ResourceManager(strResourceName, Assembly.GetExecutingAssembly());
		return rm.GetString("MakerName");
	}
}
}
