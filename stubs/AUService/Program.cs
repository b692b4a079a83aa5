// Stand-in for the update web service (SOAP 1.1, namespace http://tempuri.org/): answers
// IsLastVersion and GetVersionInfos from a catalogue file, and serves the package files that lie
// beside it under /files/. Usage: AUService.exe <catalogue.xml> <port>; it listens on 127.0.0.1.
// A catalogue entry: <Product id="ID in the GUID document" version="1.2.0.0" file="x.zip">, holding
// the SoftwareType, ProductName, FileDate and Licence elements the reply carries.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

static class Program
{
    static XmlDocument catalogue = new XmlDocument();
    static string folder, baseUrl;

    static void Main(string[] args)
    {
        catalogue.Load(args[0]);
        folder = Path.GetDirectoryName(Path.GetFullPath(args[0]));
        baseUrl = "http://127.0.0.1:" + args[1] + "/";
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(baseUrl);
        listener.Start();
        Console.WriteLine("Listening on " + baseUrl + "Service.asmx");
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            try
            {
                Answer(context);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }
    }

    static void Answer(HttpListenerContext context)
    {
        string path = context.Request.Url.AbsolutePath;
        if (path.StartsWith("/files/"))
        {
            string file = Path.Combine(folder, Path.GetFileName(Uri.UnescapeDataString(path)));
            if (!File.Exists(file))
            {
                context.Response.StatusCode = 404;
                return;
            }
            byte[] data = File.ReadAllBytes(file);
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            return;
        }
        XmlDocument request = new XmlDocument();
        request.Load(context.Request.InputStream);
        XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
        ns.AddNamespace("t", "http://tempuri.org/");
        XmlElement call = (XmlElement)request.SelectSingleNode("//t:IsLastVersion|//t:GetVersionInfos", ns);
        XmlNode guid = call.SelectSingleNode("t:GUID/*", ns);
        XmlNode id = guid == null ? null : guid.SelectSingleNode("ID");
        XmlElement product = id == null ? null : (XmlElement)catalogue.SelectSingleNode("/Catalogue/Product[@id='" + id.InnerText.Replace("'", "") + "']");
        string result = call.LocalName == "IsLastVersion" ? LastVersion(guid, product) : VersionInfos(product);
        string reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
            + "<" + call.LocalName + "Response xmlns=\"http://tempuri.org/\"><" + call.LocalName + "Result>" + result
            + "</" + call.LocalName + "Result></" + call.LocalName + "Response></soap:Body></soap:Envelope>";
        byte[] body = Encoding.UTF8.GetBytes(reply);
        context.Response.ContentType = "text/xml; charset=utf-8";
        context.Response.ContentLength64 = body.Length;
        context.Response.OutputStream.Write(body, 0, body.Length);
    }

    /// <summary>The catalogue's version when it is newer than the one sent, else the one sent.</summary>
    static string LastVersion(XmlNode guid, XmlElement product)
    {
        int[] sent = new int[4];
        string[] parts = { "Major", "Minor", "Internal", "Build" };
        for (int i = 0; i < 4; i++)
        {
            XmlNode part = guid.SelectSingleNode("FirmwarePackage/Version/" + parts[i]) ?? guid.SelectSingleNode("Application/Version/" + parts[i]);
            int.TryParse(part == null ? "" : part.InnerText, out sent[i]);
        }
        int[] newest = (int[])sent.Clone();
        if (product != null)
        {
            string[] version = product.GetAttribute("version").Split('.');
            int[] known = new int[4];
            for (int i = 0; i < 4 && i < version.Length; i++)
                int.TryParse(version[i], out known[i]);
            if (Compare(known, sent) > 0)
                newest = known;
        }
        StringBuilder reply = new StringBuilder("<ValnotixGPS xmlns=\"\"><Application><Version>");
        for (int i = 0; i < 4; i++)
            reply.Append("<" + parts[i] + ">" + newest[i] + "</" + parts[i] + ">");
        return reply.Append("</Version></Application></ValnotixGPS>").ToString();
    }

    static int Compare(int[] a, int[] b)
    {
        for (int i = 0; i < 4; i++)
            if (a[i] != b[i])
                return a[i].CompareTo(b[i]);
        return 0;
    }

    static string VersionInfos(XmlElement product)
    {
        if (product == null)
            return "<ValnotixUpdate xmlns=\"\"/>";
        string file = product.GetAttribute("file");
        FileInfo package = new FileInfo(Path.Combine(folder, file));
        return "<ValnotixUpdate xmlns=\"\">" + product.InnerXml
            + "<FileVersionNumber>" + product.GetAttribute("version") + "</FileVersionNumber>"
            + "<FilePath>" + baseUrl + "files/" + Uri.EscapeDataString(file) + "</FilePath>"
            + "<FileSize>" + (package.Exists ? package.Length : 0) + "</FileSize></ValnotixUpdate>";
    }
}
