/*
 * Checks ImageManager.GetImageInfo against a unit laid out in a temporary folder: a map image, its
 * msf data and, in the first test, a GUID.xml holding the serial number. The returned document
 * names the image, takes ID from PRODUCT_ID, and splits PRODUCT_VERSION at its first dot, so
 * 3.10.2 gives Major 3 and Minor 10.2. A missing image raises FileProcessingException with
 * CannotOpen, and an image without PRODUCT_ID gives null.
 */
using System.Xml;
using MapInfoAccess;
using RAPIWrapper;
using Xunit;

public class MapInfoAccessTests
{
    [Fact]
    public void ImageInfoFromTheUnitCarriesItsSerialNumber()
    {
        using (UnitFolder unit = new UnitFolder())
        using (tnCRemoteAPIWrapper rapi = new tnCRemoteAPIWrapper())
        {
            unit.Write(@"\HDD\APP_DATA\GUID.xml", "<ValnotixGPS><SerialNumber>SN-42</SerialNumber></ValnotixGPS>");
            unit.Write(@"\HDD\MAP_DATA\BM_NA_MX.mgi", "image");
            // Spaces around '=' are allowed: "PRODUCT_ID = 2600200" still yields the bare number.
            unit.Write(@"\HDD\MAP_DATA\BM_NA_MX.mgi:cvg_map.msf", "PRODUCT_ID = 2600200\nPRODUCT_VERSION=3.10.2\nAGILE_PART_NO=P-1\n");
            Assert.Equal(0, rapi.RapiInitEx());

            XmlDocument info = ImageManager.GetImageInfo(@"\HDD\MAP_DATA\BM_NA_MX.mgi", rapi);

            Assert.Equal("BM_NA_MX.mgi", info.SelectSingleNode("/ValnotixGPS/ModelName").InnerText);
            Assert.Equal("2600200", info.SelectSingleNode("/ValnotixGPS/ID").InnerText);
            Assert.Equal("3", info.SelectSingleNode("/ValnotixGPS/Application/Version/Major").InnerText);
            Assert.Equal("10.2", info.SelectSingleNode("/ValnotixGPS/Application/Version/Minor").InnerText);
            Assert.Equal("SN-42", info.SelectSingleNode("/ValnotixGPS/SerialNumber").InnerText);
        }
    }

    [Fact]
    public void MissingImageCannotBeOpened()
    {
        using (new UnitFolder())
        using (tnCRemoteAPIWrapper rapi = new tnCRemoteAPIWrapper())
        {
            FileProcessingException e = Assert.Throws<FileProcessingException>(() => ImageManager.GetImageInfo(@"\HDD\MAP_DATA\NONE.mgi", rapi));
            Assert.Equal(ErrorCode.CannotOpen, e.Status);
        }
    }

    [Fact]
    public void ImageWithoutIdentityGivesNoDocument()
    {
        using (UnitFolder unit = new UnitFolder())
        using (tnCRemoteAPIWrapper rapi = new tnCRemoteAPIWrapper())
        {
            unit.Write(@"\HDD\MAP_DATA\X.mgi", "image");
            unit.Write(@"\HDD\MAP_DATA\X.mgi:cvg_map.msf", "BUILD=other\n");
            Assert.Null(ImageManager.GetImageInfo(@"\HDD\MAP_DATA\X.mgi", rapi));
        }
    }
}
