namespace MapEngine
{
    /// <summary>The stand-in device has no D3DX meshes: a model never loads, so it is never drawn.</summary>
    public partial class MeshModel
    {
        private unsafe void Clear()
        {
            this.orig = null;
            this.mesh = null;
            this.num_materials = 0u;
        }

        private unsafe bool Load(IDirect3DDevice9* device)
        {
            return false;
        }

        private unsafe bool StoreCloned(IDirect3DDevice9* device)
        {
            return this.orig != null;
        }

        internal unsafe void DrawCosmos(IDirect3DDevice9* device, MPoint pos)
        {
        }
    }
}

namespace MapEngine
{
    public partial class MemoryLine
    {
        /// <summary>A line of the given segments of points, such as the segments of a track.</summary>
        public unsafe MemoryLine(System.Collections.Generic.List<System.Collections.Generic.List<MemoryPoint>> segments)
        {
            lineNative = Module1.CreateMemoryLine(segments.Count);
            for (int i = 0; i < segments.Count; i++)
            {
                foreach (MemoryPoint point in segments[i])
                {
                    MemoryPointNative native = new MemoryPointNative();
                    native.longitude = point.longitude;
                    native.latitude = point.latitude;
                    native.altitude = point.altitude;
                    native.time = point.timeStamp.ToOADate();
                    native.speed = point.speed;
                    Module1.AppendLinePoint(&lineNative->segments.segments[i]->points, &native);
                }
            }
        }

        public MemoryLine()
        {
        }

        /// <summary>The line keeps the segment: disposing it frees nothing.</summary>
        public unsafe MemoryLineSegment GetSegment(int index)
        {
            return new MemoryLineSegment(lineNative->segments.segments[index]);
        }
    }

    public partial class MemoryLineSegment
    {
        public unsafe MemoryPoint GetPoint(int index)
        {
            MemoryPointNative* p = segmentNative->points.points + index;
            return new MemoryPoint(p->longitude, p->latitude, p->altitude, System.DateTime.FromOADate(p->time), p->speed);
        }

        /// <summary>Frees the native segment only when this object owns it.</summary>
        private unsafe void hlx()
        {
            if (!deleteAll || segmentNative == null)
                return;
            Module1.free(segmentNative->points.points);
            Module1.free(segmentNative->selected);
            Module1.free(segmentNative);
            segmentNative = null;
        }
    }
}
