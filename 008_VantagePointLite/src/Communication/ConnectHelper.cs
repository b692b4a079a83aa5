using System.Collections.Generic;
using System.Xml;
using RAPIWrapper;

namespace VantagePointLite.Communication
{
	public enum ConnectionResult
	{
		GPSLinked,
		DeviceNotFound,
		PortBusy
	}

	public class ConnectionData
	{
		public ConnectionResult status;
		public XmlDocument gpsGUID;
		public List<MapGUIDInfo> mapsGUIDs;
	}

	public static class ConnectHelper
	{
		/// <summary>
		/// Looks for a unit over the remote API and reads its GUID and the GUIDs of its maps; the
		/// connection is closed again before returning.
		/// </summary>
		public static ConnectionData Connect()
		{
			ConnectionData data = new ConnectionData();
			tnCRemoteAPIWrapper rapi = new tnCRemoteAPIWrapper();
			if (rapi.RapiInitEx() != 0)
			{
				data.status = rapi.GetLastError() == 5 ? ConnectionResult.PortBusy : ConnectionResult.DeviceNotFound;
			}
			else
			{
				GUIDProvider.GetTritonGUIDs(rapi, out data.gpsGUID, out data.mapsGUIDs);
				data.status = data.gpsGUID != null ? ConnectionResult.GPSLinked : ConnectionResult.DeviceNotFound;
			}
			Disconnect(rapi);
			return data;
		}

		public static void Disconnect(tnCRemoteAPIWrapper rapi)
		{
			if (rapi == null)
				return;
			rapi.CloseConnection();
			rapi.Terminate();
			rapi.RapiUninit();
			rapi.Dispose();
		}
	}
}
