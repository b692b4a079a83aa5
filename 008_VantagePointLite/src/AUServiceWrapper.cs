using System;
using System.Xml;
using VantagePointLite.AUService;
using System.Windows.Forms;
using VantagePointLite.Properties;

namespace VantagePointLite
{
    // access to Service.WebMethods
    public class AUServiceWrapper
    {
        private AUService.AUService service;

        // constructor
        public AUServiceWrapper()
        {
            service = new VantagePointLite.AUService.AUService();
            // The new expression never yields null, so this check never returns.
            if (service == null) return;

            // default value, may be changed by the contents of UrlSettings.xml
            service.Url = "http://services.autoupdate.example/Service.asmx";
            // get url from UrlSettings.xml
            // working copy of XmlDocument is in variable xmlUrlSettingsDoc
            XmlDocument xmlUrlSettingsDoc = new XmlDocument();
            try
            {
                // Any failure here (file absent, bad XML, missing UrlSettings or AutoUpdate node)
                // drops to the catch and keeps the default URL.
                xmlUrlSettingsDoc.Load(Application.StartupPath + "\\UrlSettings.xml");

                // replace server's URL
                XmlNode rootNode = xmlUrlSettingsDoc.SelectSingleNode("UrlSettings");
                // An empty AutoUpdate element is taken as the URL, since only exceptions trigger
                // the fallback.
                service.Url = rootNode.SelectSingleNode("AutoUpdate").InnerText;
            }
            catch
            {
                service.Url = "http://services.autoupdate.example/Service.asmx";
            }

        }

        // check for update: available / not available / failed
        public LookForUpdateResult IsUpdateAvailable(XmlDocument GUID)
        {
            if (GUID == null) return LookForUpdateResult.InternalError;
            
            if (service == null) return LookForUpdateResult.InternalError;

            // try to get current version available for the user
            try
            {
                XmlNode isLastVersionResult = service.IsLastVersion(GUID, 
                    VantagePointLite.Properties.Resources.stringUpdateLanguage);

                if (isLastVersionResult != null)
                {
                    // copy XmlNode to XmlDocument for further operations
                    XmlDocument xmlDocIsLastVersionResult = new XmlDocument();
                    // The reply node belongs to another document; ImportNode copies it so it can
                    // become this document's root and be read by absolute XPath.
                    xmlDocIsLastVersionResult.AppendChild(xmlDocIsLastVersionResult.ImportNode(
                        isLastVersionResult, true));

                    // get VersionInfo from GUID and the service result
                    VersionInfo current = new VersionInfo(GUID, false);
                    // The reply is read with the same FirmwarePackage/Application paths as the
                    // device description, so a reply without them yields 0.0.0.0.
                    VersionInfo available = new VersionInfo(xmlDocIsLastVersionResult, true);

                    if (available > current)
                        return LookForUpdateResult.Available;
                    else
                        return LookForUpdateResult.NotAvailable;
                }
                else
                {
                    // no answer from the server
                    return LookForUpdateResult.ServerFail;
                }
            } 
            catch
            {
                // Every exception, parsing included, is reported as ServerFail.
                return LookForUpdateResult.ServerFail;
            }
        }

        // get product info
        public XmlDocument GetProductInfo(XmlDocument GUID)
        {
            if (GUID == null) return null;

            // Unlike IsUpdateAvailable, failures here reach the caller as exceptions; a null reply
            // makes ImportNode throw.
            if (service == null) throw new Exception();

            XmlDocument result = new XmlDocument();

            // get info (blocking way)
            result.AppendChild(result.ImportNode(service.GetVersionInfos(GUID,
                    VantagePointLite.Properties.Resources.stringUpdateLanguage), true));

            return result;
        }
    } // class AUServiceWrapper
}
