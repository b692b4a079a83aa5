/*
 * Gives access to a unit over the remote API wrapper, only for reading. It can copy a file from
 * the unit to the PC and list the GUID documents of the unit's map images. Every capability flag
 * is false, and most transfer and file operations throw NotSupportedException. The constructor
 * reads the unit's GUID file through CopyFileToPC into a temporary file and loads it into
 * deviceGUID, which is null when the file can't be opened. Disconnect and Dispose do nothing, so
 * the wrapper passed in stays open until whoever created it closes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using MapInfoAccess;
using RAPIWrapper;

namespace TorteDor.Communication
{
    /// <summary>
    /// A unit reached over the remote API. Its GUID is read once, when it is created.
    /// </summary>
    class TritonDevice : DeviceProtocol
    {
        /// <summary>
        /// The caller's wrapper; this class never closes or disposes it.
        /// </summary>
        private tnCRemoteAPIWrapper rapi;

        public TritonDevice(tnCRemoteAPIWrapper rapi)
        {
            this.rapi = rapi;
            // GetTempFileName creates an empty file, which File.Create in CopyFileToPC then
            // overwrites.
            string localGUID = Path.GetTempFileName();
            try
            {
                CopyFileToPC(ImageManager.UnitGUIDPath, localGUID);
                deviceGUID = new XmlDocument();
                deviceGUID.Load(localGUID);
            }
            catch (DeviceException)
            {
                deviceGUID = null;
            }
            finally
            {
                // Runs on success and on failure, so no temporary copy is left behind.
                File.Delete(localGUID);
            }
        }

        /// <summary>
        /// The GUID of each map image on the unit, with its path on the unit as MapPath.
        /// </summary>
        public override List<XmlDocument> MapsGUIDs
        {
            get
            {
                List<XmlDocument> guids = new List<XmlDocument>();
                // With the base-maps path this searches \HDD\MAP_DATA\*.mgi.
                foreach (string mapPath in rapi.FindAllFiles(GetSpecialFolderPath(SpecialFolder.BaseMaps) + "*.mgi"))
                {
                    XmlDocument guid;
                    try
                    {
                        guid = ImageManager.GetImageInfo(mapPath, rapi);
                    }
                    catch (FileProcessingException)
                    {
                        continue;
                    }
                    if (guid == null)
                        continue;
                    // The element has no namespace, and the image info must have a ValnotixGPS
                    // root for it to be appended.
                    XmlNode pathNode = guid.CreateNode("element", "MapPath", "");
                    pathNode.InnerText = mapPath;
                    guid.SelectSingleNode("ValnotixGPS").AppendChild(pathNode);
                    guids.Add(guid);
                }
                return guids;
            }
        }

        /// <summary>
        /// All the flags below are false, so callers can tell that the operations that throw are
        /// unsupported.
        /// </summary>
        public override DeviceType Type { get { return DeviceType.RAPI; } }

        public override string SDCardID { get { return null; } }

        public override bool CanTransferData { get { return false; } }

        public override bool CanSyncData { get { return false; } }

        public override bool CanLoadGPX { get { return false; } }

        public override bool CanTransferMedia { get { return false; } }

        public override bool CanTransferMaps { get { return false; } }

        public override bool CanBackupData { get { return false; } }

        public override bool CanDeleteBaseMaps { get { return false; } }

        /// <summary>
        /// CopyFileToPC adds to bytesCopied, not to this value.
        /// </summary>
        public override uint ProgressValue { get; set; }

        public override tnCRemoteAPIWrapper RAPI { get { return rapi; } }

        public override void CopyFileToPC(string srcFileName, string dstFileName)
        {
            // Opened for shared reading; a failure carries the remote API's last error in the
            // DeviceException.
            uint file = rapi.CreateFileA(srcFileName, FileAccess.Read, FileShare.Read, FileMode.Open, FileOptions.None);
            if (file == tnCRemoteAPIWrapper.invalid_nandle_value)
                throw new DeviceException(CopyResult.CR_UNIT_FILE_OPEN_ERR, rapi.GetLastError());
            // One 64 KiB native buffer is reused for every read and freed in finally along with
            // the file handle, even when writing throws.
            IntPtr buffer = Marshal.AllocHGlobal(65536);
            try
            {
                using (FileStream output = File.Create(dstFileName))
                {
                    byte[] block = new byte[65536];
                    uint read = 0;
                    // Stops on a failed read or a read of zero bytes (end of file); a failed read
                    // ends quietly with a partial copy. A 150,000-byte file reads 65,536, then
                    // 65,536, then 18,928, then 0.
                    while (rapi.ReadFile(file, ref buffer, 65536U, ref read) && read > 0)
                    {
                        // The data lands in unmanaged memory and must be copied into a managed
                        // array before FileStream can write it.
                        Marshal.Copy(buffer, block, 0, (int)read);
                        output.Write(block, 0, (int)read);
                        // Added to and never reset here, so it counts across every copy made
                        // through this object.
                        bytesCopied += read;
                        read = 0;
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
                rapi.CloseHandle(file);
            }
        }

        /// <summary>
        /// Only the base-maps folder has a known path; every other folder throws.
        /// </summary>
        public override string GetSpecialFolderPath(SpecialFolder folder)
        {
            if (folder == SpecialFolder.BaseMaps)
                return @"\HDD\MAP_DATA\";
            throw new NotSupportedException();
        }

        public override void CopyFileToDevice(string srcFileName, string dstFileName) { throw new NotSupportedException(); }

        public override bool GetDiskFreeSpace(SpecialFolder folder, out ulong freeSpace, out ulong totalSpace, out ulong totalFreeSpace) { throw new NotSupportedException(); }

        public override bool GetDiskFreeSpace(string pathToDir, out ulong freeSpace, out ulong totalSpace, out ulong totalFreeSpace) { throw new NotSupportedException(); }

        public override List<FileInfo> FindFiles(string directory, bool recursively) { throw new NotSupportedException(); }

        public override UDSDBLocation GetUDSLocation() { throw new NotSupportedException(); }

        /// <summary>
        /// Leaves the wrapper open, as does Dispose.
        /// </summary>
        public override void Disconnect() { }

        public override void Dispose() { }

        public override void DeleteFile(string fileName) { throw new NotSupportedException(); }

        public override void CreateDirectory(string folderName) { throw new NotSupportedException(); }

        public override void SetFileTime(string fileName, DateTime lastWrite) { throw new NotSupportedException(); }

        public override void GetFileTime(string fileName, ref DateTime lastWrite) { throw new NotSupportedException(); }
    }
}
