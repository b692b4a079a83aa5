/*
 * Keeps a set of hidden object ids and writes it to ObjectsVisData.dat in MapEngine2.DataFolder on
 * disposal or finalization. Hide adds an id, Show removes it, and IsVisible reports an id as
 * hidden whenever it is present, whatever its stored value. The file is a flat run of (uint, bool)
 * records with no count header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
namespace MapEngine
{
    class ObjectsVisData : IDisposable
    {
        // Fields
        private Dictionary<uint, bool> hiddenObjects;

        // Methods
        ~ObjectsVisData()
        {
            this.ReleaseData();
            return;
        }

        private void ReleaseData()
        {
            this.SaveData();
            return;
        }

        private void SaveData()
        {
            // FileMode.Create truncates any existing file, so each save replaces the whole set.
            // Each record takes 5 bytes (4 for the id, 1 for the bool), so three hidden ids give a
            // 15-byte file.
            BinaryWriter writer = new BinaryWriter(File.Open(string.Concat(MapEngine2.DataFolder, "ObjectsVisData.dat"), FileMode.Create));
            uint id;
            bool hidden;
            KeyValuePair<uint, bool> entry;
            Dictionary<uint, bool>.Enumerator enumerator = this.hiddenObjects.GetEnumerator();
            // An empty dictionary skips the loop and leaves an empty file.
            if (enumerator.MoveNext())
            {
                do
                {
                    entry = enumerator.Current;
                    id = entry.Key;
                    hidden = entry.Value;
                    writer.Write(id);
                    writer.Write(hidden);
                }
                while (enumerator.MoveNext());
            }
            writer.Close();
            return;
        }

        public void Hide(uint id)
        {
            // Indexer assignment lets repeated Hide calls for the same id succeed, where Add would
            // throw.
            this.hiddenObjects[id] = true;
            return;
        }

        public void Show(uint id)
        {
            // Remove on an id that is not hidden returns false and changes nothing.
            this.hiddenObjects.Remove(id);
            return;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsVisible(uint id)
        {
            bool hidden;
            return !this.hiddenObjects.TryGetValue(id, out hidden);
        }

        public void Clear()
        {
            this.hiddenObjects.Clear();
            return;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.SaveData();
            }
            else
            {
                this.SaveData();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Stops the finalizer from running and saving the file a second time.
            GC.SuppressFinalize(this);
        }
    }
}
