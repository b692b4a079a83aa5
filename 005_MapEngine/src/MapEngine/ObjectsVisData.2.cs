using System.Collections.Generic;
using System.IO;

namespace MapEngine
{
    partial class ObjectsVisData
    {
        public ObjectsVisData()
        {
            hiddenObjects = new Dictionary<uint, bool>();
            LoadData();
        }

        /// <summary>
        /// Reads back the entries that SaveData wrote; with no file, no object is hidden.
        /// </summary>
        private void LoadData()
        {
            string path = string.Concat(MapEngine2.DataFolder, "ObjectsVisData.dat");
            if (!File.Exists(path))
                return;
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                    hiddenObjects[reader.ReadUInt32()] = reader.ReadBoolean();
            }
        }
    }
}
