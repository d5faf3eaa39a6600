// Stand-in of the editor's driver base-class library: the driver's entry point, and the
// settings stores that the editor hands in, one per driver id.
using System.Collections;

namespace BradeVel.BaseClasses.EditDriver
{
	public abstract class DriverProperty
	{
		private readonly Hashtable stores = new Hashtable();

		/// <summary>The editor hands in its settings store for a driver id.</summary>
		public void SetDriverAPIs(uint DriverID, IDriverAPIs api)
		{
			stores[DriverID] = api;
		}

		public IDriverAPIs DriverAPIs(uint DriverID)
		{
			return (IDriverAPIs)stores[DriverID];
		}

		public abstract IDriverControl NewGUI(uint DriverID, string Group);

		/// <summary>Asks the host: 0 when its store for the driver holds Key, 1 otherwise.</summary>
		public virtual uint InQuiry(uint DriverID, string Key)
		{
			IDriverAPIs api = DriverAPIs(DriverID);
			return api != null && api[Key] != null ? 0u : 1u;
		}

		public abstract object GetPropertySummary(uint DriverID, string strKey);

		public abstract object GetPropertyName(uint DriverID);

		public abstract object GetPropertyMakerName(uint DriverID);
	}
}
