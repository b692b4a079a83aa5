/*
 * Collects identification XML documents from three places (a connected device reached through the
 * RAPI wrapper, the folder of an installed program found through its uninstall registry key, and a
 * file beside this executable) and turns an update-description document into a ProductVersionInfo.
 * Every method is static and they share no state, so callers can use them in any order. A source
 * that is absent yields null rather than an exception, except where noted on GetLiteGUID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Microsoft.Win32;

using RAPIWrapper;
using TorteDor.Communication;
using VantagePointLite.Properties;

namespace VantagePointLite
{
	/// <summary>
	/// One entry per map document reported by the device; mapName is only the file-name part of
	/// pathOnDevice.
	/// </summary>
	public class MapGUIDInfo
	{
		public string mapName;
		public XmlDocument GUID;
		public string pathOnDevice;
	}

	/// <summary>
	/// Filled by GetProductVerInfo, which sets name, version, url and description but leaves type
	/// and pathOfFileToBeUpdated untouched.
	/// </summary>
	public class ProductVersionInfo
	{
		public ProductType type;
		public string name;
		public string version;
		public string url;
		public List<string> description;
		public string pathOfFileToBeUpdated;

		public ProductVersionInfo()
		{
			// The list is created here so GetProductVerInfo can Add display lines without a null
			// check.
			description = new List<string>();
		}
	}

	public class GUIDProvider
	{
		public static void GetTritonGUIDs(tnCRemoteAPIWrapper rapiWrapper, out XmlDocument gpsGUID, 
            out List<MapGUIDInfo> mapsGUIDs)
		{
			// Both outputs are cleared first, so every early return leaves them null.
			gpsGUID = null;
			mapsGUIDs = null;
            if (rapiWrapper == null)
                return;
			TritonDevice info = new TritonDevice(rapiWrapper);
			try
			{
				// Any failure reading or cloning the device GUID ends the call with mapsGUIDs
				// still null, even if the device has maps.
				gpsGUID = (XmlDocument)info.GUID.Clone();
			}
			catch
			{
				return;
			}
			List<XmlDocument> maps = info.MapsGUIDs;
			// With no maps reported, mapsGUIDs stays null rather than an empty list.
			if (maps != null && maps.Count > 0)
			{
				mapsGUIDs = new List<MapGUIDInfo>();
				foreach (XmlDocument guid in maps)
				{
					MapGUIDInfo info1 = new MapGUIDInfo();
					info1.GUID = guid;
					// Every map GUID must contain /ValnotixGPS/MapPath. If one lacks it, InnerText
					// on null throws and the whole call fails. The map name is the last path
					// segment, for example "\SD\Maps\a.map" gives "a.map".
					string path = guid.SelectSingleNode("/ValnotixGPS/MapPath").InnerText;
					info1.pathOnDevice = path;
					info1.mapName = System.IO.Path.GetFileName(path);
					mapsGUIDs.Add(info1);
				}
			}
		}

		/// <summary>
		/// Returns null when the uninstall key is absent or GUID.xml under its Data folder cannot
		/// be loaded.
		/// </summary>
		public static XmlDocument GetVPGUID()
		{
			XmlDocument vpGUID = new XmlDocument();

			string strKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{1D21ED4F-3C5E-45C3-9795-8C8CB2AB31DC}";
			RegistryKey key = Registry.LocalMachine;
			RegistryKey subkey = key.OpenSubKey(strKey, false);
			string programFolder = "";
			if (subkey != null)
				programFolder = (string)subkey.GetValue("InstallLocation", "defVal");
			else
				return null;
			try
			{
				vpGUID.Load(programFolder + @"\Data\" + "GUID.xml");
			}
			catch
			{
				return null;
			}

			return vpGUID;
		}

		/// <summary>
		/// A missing file gives null, but Load is not wrapped, so a malformed file throws to the
		/// caller.
		/// </summary>
		public static XmlDocument GetLiteGUID()
		{
			string liteVersionFile = Application.StartupPath + @"\" + "VPLite" + ".xml";
			if (!File.Exists(liteVersionFile))
				return null;
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(liteVersionFile);

			return xmlDoc;
		}

		/// <summary>
		/// Returns null for null input or a missing SoftwareType node. The name is read only for
		/// types "sw", "fw" or "mp", compared case-insensitively; any other type keeps name null
		/// but still gets version, url and description.
		/// </summary>
		public static ProductVersionInfo GetProductVerInfo(XmlDocument versionInfo)
		{
			if (versionInfo == null)
				return null;
			ProductVersionInfo productVer = new ProductVersionInfo();
			XmlNode id = versionInfo.SelectSingleNode("/ValnotixUpdate/SoftwareType");
            if (id == null)
                return null;
			string softwareType = id.InnerText;
			XmlNode nameNode;
			if (softwareType.ToLower() == "sw")
			{
				nameNode = versionInfo.SelectSingleNode("/ValnotixUpdate/ProductName");
				if (nameNode != null)
					productVer.name = nameNode.InnerText;
			}
			else if (softwareType.ToLower() == "fw")
			{
				nameNode = versionInfo.SelectSingleNode("/ValnotixUpdate/ProductName");
				if (nameNode != null)
					productVer.name = nameNode.InnerText;
			}
            else if (softwareType.ToLower() == "mp")
            {
                nameNode = versionInfo.SelectSingleNode("/ValnotixUpdate/ProductName");
                if (nameNode != null)
                    productVer.name = nameNode.InnerText;
            }

			XmlNode verNode = versionInfo.SelectSingleNode("/ValnotixUpdate/FileVersionNumber");
			if (verNode != null)
				productVer.version = verNode.InnerText;
			verNode = versionInfo.SelectSingleNode("/ValnotixUpdate/FilePath");
			if (verNode != null)
				productVer.url = verNode.InnerText;
			// Description lines are added in a fixed order: size, date, then licence.
			verNode = versionInfo.SelectSingleNode("/ValnotixUpdate/FileSize");
			if (verNode != null)
				productVer.description.Add(Resources.stringDescrFileSz + " " + verNode.InnerText);
			verNode = versionInfo.SelectSingleNode("/ValnotixUpdate/FileDate");
			if (verNode != null)
				productVer.description.Add(Resources.stringDescrFileCreation + " " + verNode.InnerText);
			verNode = versionInfo.SelectSingleNode("/ValnotixUpdate/Licence/Type");
			// The licence line is built only when Type is non-empty; Type "Free" with Terms "x"
			// gives the licence label, then " Free; x", and empty Terms, Infos or PurchaseURL are
			// skipped.
			if (verNode != null)
				if (verNode.InnerText != "")
				{
					string licenceDescr = Resources.stringDescrLicence + " " + verNode.InnerText;
					verNode = versionInfo.SelectSingleNode("/ValnotixUpdate/Licence/Terms");
					if (verNode != null && verNode.InnerText != "")
						licenceDescr = licenceDescr + "; " + verNode.InnerText;
					verNode = versionInfo.SelectSingleNode("/ValnotixUpdate/Licence/Infos");
					if (verNode != null && verNode.InnerText != "")
						licenceDescr = licenceDescr + "; " + verNode.InnerText;
					verNode = versionInfo.SelectSingleNode("/ValnotixUpdate/Licence/PurchaseURL");
					if (verNode != null && verNode.InnerText != "")
						licenceDescr = licenceDescr + "; " + verNode.InnerText;
					productVer.description.Add(licenceDescr);
				}
			return productVer;
		}
	}
}
