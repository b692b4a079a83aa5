using System;
using System.Collections.Generic;
using System.Xml;

namespace TorteDor.Communication
{
    /// <summary>
    /// Base class for device transports. Type tells MassStorage, RAPI and MUT implementations
    /// apart. Shared progress and cancel state lives in the protected fields.
    /// </summary>
    abstract class DeviceProtocol : IDisposable
    {
        public class UDSDBLocation
        {
            public string udsSchemeName;
            public string udsVolumeName;
            public UDSDBLocation()
            {
                // These stay null until a GetUDSLocation implementation fills them.
                udsSchemeName = null;
                udsVolumeName = null;
            }
        }

        public enum CopyResult
        {
            /// <summary>
            /// CR_OK is the only non-negative value. Every failure is negative.
            /// </summary>
            CR_OK = 0, // both underlying protocl-level activity and the high-level operation completed ok.
            CR_CONNECTION_ERR = -1, // unable to connect to device using the current protocol (i.e. ActiveSync, Station/Explorer mounting the device, etc.)
            CR_UNIT_FILE_OPEN_ERR = -2, // failed to create new file on device to write the data into
            CR_PC_FILE_OPEN_ERR = -3, // falied to open existing local file to read data
            CR_UNIT_FILE_WRITE_ERR = -4, // device i/o error
            CR_FILE_COPY_TERMINATED = -5, // copy cancelation was requested, this error code indicates that the operation has been successfully stopped at defined point without data-integrity issues
            CR_REMOTE_DB_OPEN_ERR = -6, // cases when we failed to identify whether a device is either ULC2, LCH2 or Neptune-type
            CR_REMOTE_DB_NOT_APPR_UNIT = -7, // means the unit is Explorist, Compass, Venus4 or MiniULC
        }

        public enum DeviceModel
        {
            explorist_210,
            explorist_400,
            explorist_500,
            explorist_XL,
            Neptune_0,
            Neptune_1,
            LCH_0,
            LCH_1,
            LCH_2,
            /// <summary>
            /// The explicit value leaves 9 unused after LCH_2 (8). Venus4 and Compass follow as 11
            /// and 12, and Unknown is fixed at 99.
            /// </summary>
            MiniULC = 10,
            Venus4,
            Compass,
            Unknown = 99,
        }

        public enum DeviceType
        {
            MassStorage,
            RAPI,
            MUT,
        }

        public class DeviceException : Exception
        {
            private CopyResult result;
            private string message;
            private uint error_code;

            public DeviceException(CopyResult res, uint error)
            {
                result = res;
                error_code = error;
                // An error code of zero leaves message null, so Message returns null.
                if (error_code > 0)
                    message = MapInfoAccess.ImageManager.GetErrorMessage(error_code);
            }

            public DeviceException(CopyResult res, string msg)
            {
                result = res;
                message = msg;
                // The string constructor always reports ErrorCode 0.
                error_code = 0;
            }

            public CopyResult Result { get { return result; } }
            public override string Message { get { return message; } }
            public uint ErrorCode { get { return error_code; } }
        }

        public event EventHandler BlockCopied;

        public abstract DeviceType Type { get; }
        public abstract String SDCardID { get; }  // returns the card ID

        // Returns 'true' of data transfer from PC to the device is possible*/
        public abstract bool CanTransferData { get; }

        // Returns 'true' if the device supports data synchronization to obtain phone# from ULC and 'TrackID' from MLT.
        public abstract bool CanSyncData { get; }

        // Returns 'true' if the device connected supports import of GPX to device-specific multimedia format/storage
        public abstract bool CanLoadGPX { get; }

        // Returns 'true' if the device connected supports import of multimedia data to device
        public abstract bool CanTransferMedia { get; }

        // Returns 'true' if the device connected supports import of maps to device
        public abstract bool CanTransferMaps { get; }

        public abstract bool CanBackupData { get; }

        public abstract bool CanDeleteBaseMaps { get; }

        public XmlDocument GUID { get { return deviceGUID; } }

        /// <summary>
        /// Callers must handle null, because only protocols that override this return a list.
        /// </summary>
        public virtual List<XmlDocument> MapsGUIDs { get { return null; } } // returns null by default

        public DeviceModel Model { get { return model; } }

        public long BytesCopied { get { return bytesCopied; } }

        /// <summary>
        /// The public setter lets callers request cancellation. The base class only stores the
        /// flag.
        /// </summary>
        public bool CopyingCancelled { get { return copyingCancelled; } set { copyingCancelled = value; } }

        public bool TransactionFinished { get { return transactionFinished; } }

        // SpecialFolders is required as there is a difference between legacy and eXploristXL folder structure
        public enum SpecialFolder
        {
            DetailMaps,
            BaseMaps,
            USBUpdate,
            UDSData,
            AppData,
            Multimedia,
            POIs,
            SpeedTraps,
            Geocaches,
            Waypoints,
            Routes,
            Tracks
        }

        public struct FileInfo
        {
            public string filePath;
            public bool isDirectory;
            public ulong fileSize;
        }

        public abstract void CopyFileToDevice(string srcFileName, string dstFileName);

        public abstract void CopyFileToPC(string srcFileName, string dstFileName);

        public abstract String GetSpecialFolderPath(SpecialFolder folder);

        public abstract bool GetDiskFreeSpace(SpecialFolder folder,
           out ulong freeSpace,
           out ulong totalSpace,
           out ulong totalFreeSpace);

        public abstract bool GetDiskFreeSpace(string pathToDir,
        out ulong freeSpace,
        out ulong totalSpace,
        out ulong totalFreeSpace);

        public abstract List<FileInfo> FindFiles(string directory, bool recursively);

        public abstract UDSDBLocation GetUDSLocation();

        public abstract void Disconnect();

        /// <summary>
        /// Abstract so that each protocol releases its own connection as its IDisposable
        /// implementation.
        /// </summary>
        public abstract void Dispose();

        public abstract void DeleteFile(string fileName);

        public abstract void CreateDirectory(string folderName);

        public abstract void SetFileTime(string fileName, DateTime lastWrite);

        public abstract void GetFileTime(string fileName, ref DateTime lastWrite);

        protected void RaiseBlockCopied()
        {
            if (BlockCopied != null)
            {
                // Raised with EventArgs.Empty. Listeners read BytesCopied or ProgressValue for
                // progress.
                BlockCopied(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Starts true, so a new protocol reports no transaction pending until a subclass clears
        /// it.
        /// </summary>
        protected bool transactionFinished = true;

        /// <summary>
        /// Stays Unknown (99) until a subclass identifies the connected device.
        /// </summary>
        protected DeviceModel model = DeviceModel.Unknown;

        // Current value in progress bar
        public abstract uint ProgressValue { get; set; }

        protected long bytesCopied;

        protected bool copyingCancelled;

        //non public - Device GUID record descriptor
        // this var is actually should be read only - it's populated only once- when the device is connected

        protected XmlDocument deviceGUID;

        // Protocl-specific API section
        // Extensions of AS-class:
        public abstract RAPIWrapper.tnCRemoteAPIWrapper RAPI { get; }
    }
}
