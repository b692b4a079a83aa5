/*
 * Managed wrappers over native 3D-model and track data. MeshModel keeps a model file path, a
 * texture file path, a position and an angle, and loads its native mesh on the device only when
 * SetPos or CreateMesh asks for it. MemoryPoint is a plain track sample. MemoryLineSegment and
 * MemoryLine hold pointers to native segment and line data. Their index lists are copied into
 * temporary native buffers, which are freed as soon as the native call returns. Each Dispose
 * passes the release on to native code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 1591

namespace MapEngine
{
    public partial class MeshModel : IDisposable
    {
        private MPoint position;
        private float angle;
        private bool isVisible;
        private string model_file;
        private string texture_file;
        /// <summary>
        /// SetPos checks orig for null to decide whether the model still has to be loaded.
        /// </summary>
        private unsafe ID3DXMesh* mesh;
        private unsafe ID3DXMesh* orig;
        private unsafe _D3DMATERIAL9* materials;
        private unsafe IDirect3DTexture9** textures;
        private uint num_materials;
        private unsafe ScreenIcon* screen_icon;

        public unsafe MeshModel()
        {
            // The default model and texture paths are built from the application's startup folder,
            // so they follow wherever the executable is run from.
            this.model_file = Application.StartupPath + "\\Media\\Models\\arrow.x";
            this.texture_file = Application.StartupPath + "\\Media\\Models\\arrow.png";
            this.orig = null;
            this.mesh = null;
            this.materials = null;
            this.textures = null;
            this.num_materials = 0u;
            this.screen_icon = null;
            this.isVisible = false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetPos(MPoint position, float angle)
        {
            // The device is fetched on every call, but loading runs only while orig is null. Once
            // it is set, later calls only update the position and the angle.
            IDirect3DDevice9* d = Module1.gnl();
            if (this.orig == null)
            {
                this.isVisible = false;
                this.Clear();
                if (this.Load(d))
                {
                    this.StoreCloned(d);
                }
            }
            this.position = position;
            this.angle = angle;
            // Returns true even when Load or StoreCloned fails, so callers cannot learn from this
            // result whether the model loaded.
            return true;
        }

        public bool IsVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.isVisible;
            }
        }

        public string ModelFilePath
        {
            get { return this.model_file; }
            set
            {
                // Setting a path only calls Clear and loads nothing; the file is read on a later
                // SetPos or CreateMesh.
                this.model_file = value;
                this.Clear();
            }
        }

        public string TextureFilePath
        {
            get { return this.texture_file; }
            set
            {
                this.texture_file = value;
                this.Clear();
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool CreateMesh(IDirect3DDevice9* device)
        {
            this.isVisible = false;
            this.Clear();
            bool result;
            // Unlike SetPos, this reports failure: it returns false when Load fails, and otherwise
            // returns StoreCloned's result.
            if (!this.Load(device))
            {
                result = false;
            }
            else
            {
                result = this.StoreCloned(device);
            }
            return result;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.Clear();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public struct MemoryPoint
    {
        public double longitude;
        public double latitude;
        public double altitude;
        public DateTime timeStamp;
        public double speed;

        /// <summary>
        /// The parameters come in the order longitude, latitude, altitude, time stamp, speed, while
        /// the fields are assigned in a different order.
        /// </summary>
        public MemoryPoint(double longitude, double latitude, double altitude, DateTime timeStamp, double speed)
        {
            this.altitude = altitude;
            this.longitude = longitude;
            this.latitude = latitude;
            this.timeStamp = timeStamp;
            this.speed = speed;
        }
    }

    public partial class MemoryLineSegment : IDisposable
    {
        private bool deleteAll = false;
        private unsafe MemoryLineSegmentNative* segmentNative;

        public unsafe MemoryLineSegment(MemoryLineSegmentNative* segmentNative)
        {
            this.segmentNative = segmentNative;
        }

        public unsafe int GetPointsCount()
        {
            return segmentNative->points.count;
        }

        public unsafe void DeletePoints(List<int> points)
        {
            // The native buffer takes 4 bytes per index, so 3 indices give 12 bytes. Above
            // 1073741823 entries the product would overflow uint, so the size is pinned to
            // uint.MaxValue instead.
            uint num = (uint)points.Count;
            uint num2;
            if (num <= 1073741823u)
            {
                num2 = num * 4u;
            }
            else
            {
                num2 = uint.MaxValue;
            }
            // An empty list still allocates a zero-size buffer, skips the copy loop and passes a
            // count of 0 to the native deletion.
            uint* ptr = (uint*)Module1.gmu(num2);
            uint num3 = 0u;
            if (num3 < num)
            {
                do
                {
                    *(int*)((byte*)ptr + num3 * 4u) = points[(int)num3];
                    num3 += 1u;
                }
                while (num3 < num);
            }
            MemoryLineSegmentNative* ptr2 = segmentNative;
            // The selected points are freed and their count zeroed before the deletion runs.
            Module1.ght(ptr2->selected);
            ptr2->selected = null;
            ptr2->selected_count = 0;
            Module1.eke((qq*)ptr2, ptr, num);
            // The index buffer is freed as soon as the deletion returns.
            Module1.ght(ptr);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Simplify (int count)
        {
            // Both Simplify overloads call the same native routine, one with an int count and the
            // other with a double eps. The argument type picks the overload at compile time.
            return Module1.ejs(segmentNative, count);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Simplify(double eps)
        {
            return Module1.ejs(segmentNative, eps);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            this.hlx();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public partial class MemoryLine : IDisposable
    {
        public uint TID;

        public string Name;

        public string Comment;

        private unsafe MemoryLineNative* lineNative;

        /// <summary>
        /// Leaves lineNative as it is; Dispose sets it to null after calling this.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            MemoryLineNative* ptr = lineNative;
            if (ptr != null)
            {
                Module1.DestroyMemoryLine(ptr);
                Module1.delete(ptr);
            }
        }

        public unsafe int GetSegmentsCount()
        {
            return lineNative->segments.count;
        }

        public unsafe void SetSelectedPoints(List<int> selectedPoints)
        {
            int count = selectedPoints.Count;
            int num;
            // Here the size is an int. For more than 1073741823 entries it becomes -1, and the
            // uint cast at the allocation turns that into uint.MaxValue, the same cap DeletePoints
            // uses.
            if (count <= 1073741823)
            {
                num = count * 4;
            }
            else
            {
                num = -1;
            }
            int* ptr = (int*)Module1.gmu((uint)num);
            int num2 = 0;
            if (num2 < count)
            {
                do
                {
                    *(int*)((byte*)ptr + num2 * 4) = selectedPoints[num2];
                    num2++;
                }
                while (num2 < count);
            }
            // The native call gets the number of entries, not the byte size. The buffer is freed
            // right after it returns.
            Module1.ejx(lineNative, ptr, count);
            Module1.ght(ptr);
        }

        public unsafe void DeletePoints(List<int> points)
        {
            uint num = (uint)points.Count;
            uint num2;
            if (num <= 1073741823u)
            {
                num2 = num * 4u;
            }
            else
            {
                num2 = uint.MaxValue;
            }
            uint* ptr = (uint*)Module1.gmu(num2);
            uint num3 = 0u;
            if (num3 < num)
            {
                do
                {
                    *(int*)((byte*)ptr + num3 * 4u) = points[(int)num3];
                    num3 += 1u;
                }
                while (num3 < num);
            }
            // Unlike the segment version, this deletion leaves any selection data untouched before
            // the native call.
            Module1.ejy(lineNative, ptr, num);
            Module1.ght(ptr);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Simplify(int count)
        {
            return Module1.ejz(lineNative, count);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Simplify(double eps)
        {
            return Module1.ejz(lineNative, eps);
        }

        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches free the native line; the pointer is then nulled, so a second
            // dispose does nothing.
            if (disposing)
            {
                MemoryLineNative* ptr = lineNative;
                if (ptr != null)
                {
                    Module1.DestroyMemoryLine(ptr);
                    Module1.delete(ptr);
                }
            }
            else
            {
                this.ReleaseNative();
            }
            lineNative = null;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore
