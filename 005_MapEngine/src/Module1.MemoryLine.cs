/*
 * Lays out the native records of a memory line: a list of separately allocated segments, each
 * holding a growable array of 40-byte points and an array of selected point numbers. The Module1
 * functions build, free, thin, delete from and select in these records. The thinning functions
 * share a heights array with one slot per point, where zero means the point is dropped; the two
 * ends start at 1.0 and are never dropped. Point numbers given to ejy and ejx count across the
 * whole line, and FindSegment turns each into a segment and a number within it.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>A point of a memory line: 40 bytes, as Module1.4 steps through them.</summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
public struct MemoryPointNative
{
    public double longitude;
    public double latitude;
    public double altitude;
    public double time;
    public double speed;
}

/// <summary>A vector of points: the table, the buffer, the count and the capacity (+4, +8, +12 on 32 bits).</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct LinePointVector
{
    public void* table;
    public MemoryPointNative* points;
    public int count;
    public int capacity;
}

/// <summary>A segment: its points, then the selected point numbers (+16 and +20 on 32 bits).</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct MemoryLineSegmentNative
{
    public LinePointVector points;
    public uint* selected;
    public int selected_count;
}

/// <summary>
/// Holds pointers to segments that are each allocated on their own; DestroyMemoryLine frees every
/// segment and then this array.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct LineSegmentVector
{
    public void* table;
    public MemoryLineSegmentNative** segments;
    public int count;
    public int capacity;
}

/// <summary>A memory line: its segments (count at +8 on 32 bits).</summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct MemoryLineNative
{
    public LineSegmentVector segments;
}

internal partial class Module1
{
    internal static unsafe void AppendLinePoint(LinePointVector* points, MemoryPointNative* point)
    {
        // A zeroed vector grows to 8, then 16, 32 and so on, so new LinePointVector() serves as an
        // empty vector for the first append.
        if (points->count == points->capacity)
        {
            points->capacity = Math.Max(8, points->capacity * 2);
            points->points = (MemoryPointNative*)_recalloc(points->points, (uint)points->capacity, 40u);
        }
        points->points[points->count++] = *point;
    }

    /// <summary>The distance in metres of point from the line through first and last (ComputeMaxDeviation passes them in line order).</summary>
    internal static unsafe double ComputePointDeviation(MemoryLineSegmentNative* segment, ref MemoryPointNative first, ref MemoryPointNative point, ref MemoryPointNative last)
    {
        // Longitudes are scaled by the cosine of the point's latitude, and the point is the
        // origin, so the cross product over the chord length gives its distance in degrees. If
        // first and last coincide, the distance to first is used instead. With first (0, 0), last
        // (2, 0) and point (1, 0.001) as longitude and latitude, this gives 0.002 / 2 = 0.001
        // degrees, about 111 metres.
        double coslat = Math.Cos(point.latitude * Math.PI / 180);
        double ax = (first.longitude - point.longitude) * coslat, ay = first.latitude - point.latitude;
        double bx = (last.longitude - point.longitude) * coslat, by = last.latitude - point.latitude;
        double dx = bx - ax, dy = by - ay, length = Math.Sqrt(dx * dx + dy * dy);
        double degrees = length == 0 ? Math.Sqrt(ax * ax + ay * ay) : Math.Abs(ax * by - ay * bx) / length;
        return degrees * 111320.0;
    }

    internal static unsafe void DestroyMemoryLine(MemoryLineNative* line)
    {
        for (int i = 0; i < line->segments.count; i++)
        {
            free(line->segments.segments[i]->points.points);
            free(line->segments.segments[i]->selected);
            free(line->segments.segments[i]);
        }
        free(line->segments.segments);
        // Resetting the vector leaves count 0, so a second call frees nothing again.
        line->segments = new LineSegmentVector();
    }

    internal static unsafe MemoryLineNative* CreateMemoryLine(int segments_qty)
    {
        MemoryLineNative* line = (MemoryLineNative*)calloc(1, (uint)sizeof(MemoryLineNative));
        // At least one slot is allocated, so even zero segments get an array. Each segment is
        // zeroed, giving empty point and selection vectors.
        line->segments.segments = (MemoryLineSegmentNative**)calloc((uint)Math.Max(segments_qty, 1), (uint)sizeof(void*));
        line->segments.count = line->segments.capacity = segments_qty;
        for (int i = 0; i < segments_qty; i++)
            line->segments.segments[i] = (MemoryLineSegmentNative*)calloc(1, (uint)sizeof(MemoryLineSegmentNative));
        return line;
    }

    /// <summary>Keeps the points whose height is not zero, and the two ends.</summary>
    private static unsafe void KeepPoints(MemoryLineSegmentNative* segment, double* heights)
    {
        // Builds a new vector instead of compacting in place, then frees the old buffer; the ends
        // are kept whatever their heights.
        LinePointVector kept = new LinePointVector();
        for (int i = 0; i < segment->points.count; i++)
            if (i == 0 || i == segment->points.count - 1 || heights[i] != 0.0)
                AppendLinePoint(&kept, segment->points.points + i);
        free(segment->points.points);
        segment->points = kept;
    }

    /// <summary>Drops the flattest point, again and again, until count points are left.</summary>
    internal static unsafe bool ejs(MemoryLineSegmentNative* segment, int count)
    {
        int n = segment->points.count;
        // Returns false with the segment untouched for fewer than 3 points, or when count would
        // remove nothing.
        if (n < 3 || count >= n)
            return false;
        double* heights = (double*)calloc((uint)n, 8u);
        for (int i = 0; i < n; i++)
            heights[i] = 1.0;
        for (int i = 1; i < n - 1; i++)
            heights[i] = ComputeMaxDeviation(segment, heights, i);
        // Each pass drops one point, ending at max(count, 2) points. With 6 points and count 3,
        // the passes at 6, 5 and 4 drop three.
        for (int left = n; left > Math.Max(count, 2); left--)
        {
            int flattest = -1;
            for (int i = 1; i < n - 1; i++)
                if (heights[i] != 0.0 && (flattest < 0 || heights[i] < heights[flattest]))
                    flattest = i;
            heights[flattest] = 0.0;
            // Only the nearest survivor on each side is rescored. The left walk continues only
            // across dropped points, and both walks stop short of the ends. Math.Max with
            // double.Epsilon keeps a rescored height above zero, since zero would mark the point
            // as dropped.
            for (int i = flattest - 1; i > 0 && heights[i + 1] == 0.0; i--)
                if (heights[i] != 0.0) { heights[i] = Math.Max(ComputeMaxDeviation(segment, heights, i), double.Epsilon); break; }
            for (int i = flattest + 1; i < n - 1; i++)
                if (heights[i] != 0.0) { heights[i] = Math.Max(ComputeMaxDeviation(segment, heights, i), double.Epsilon); break; }
        }
        KeepPoints(segment, heights);
        free(heights);
        return true;
    }

    /// <summary>Keeps the points that lie eps metres or more off the line of their neighbours.</summary>
    internal static unsafe bool ejs(MemoryLineSegmentNative* segment, double eps)
    {
        int n = segment->points.count;
        if (n < 3)
            return false;
        // Heights are measured against a mask in which every point is present.
        // SimplifyLineRecursive then adds the interior survivors between the end points appended
        // before and after it, so the line stays in order.
        double* ones = (double*)calloc((uint)n, 8u);
        double* heights = (double*)calloc((uint)n, 8u);
        for (int i = 0; i < n; i++)
            ones[i] = 1.0;
        for (int i = 1; i < n - 1; i++)
            heights[i] = ComputeMaxDeviation(segment, ones, i);
        LinePointVector simple = new LinePointVector();
        AppendLinePoint(&simple, segment->points.points);
        SimplifyLineRecursive(segment, &simple, heights, 0, n - 1, eps);
        AppendLinePoint(&simple, segment->points.points + n - 1);
        free(segment->points.points);
        segment->points = simple;
        free(ones);
        free(heights);
        return true;
    }

    internal static unsafe bool ejz(MemoryLineNative* line, int count)
    {
        bool simplified = false;
        // |= evaluates every call, so all segments are thinned even after one has changed.
        for (int i = 0; i < line->segments.count; i++)
            simplified |= ejs(line->segments.segments[i], count);
        return simplified;
    }

    internal static unsafe bool ejz(MemoryLineNative* line, double eps)
    {
        bool simplified = false;
        for (int i = 0; i < line->segments.count; i++)
            simplified |= ejs(line->segments.segments[i], eps);
        return simplified;
    }

    /// <summary>Deletes the points of a segment by their numbers.</summary>
    internal static unsafe void eke(qq* segment_record, uint* points, uint count)
    {
        MemoryLineSegmentNative* segment = (MemoryLineSegmentNative*)segment_record;
        double* heights = (double*)calloc((uint)Math.Max(segment->points.count, 1), 8u);
        for (int i = 0; i < segment->points.count; i++)
            heights[i] = 1.0;
        // Numbers past the end are ignored, and repeats clear the same slot: with 5 points and
        // numbers 1, 3 and 9, points 0, 2 and 4 stay.
        for (uint i = 0; i < count; i++)
            if (points[i] < segment->points.count)
                heights[points[i]] = 0.0;
        LinePointVector kept = new LinePointVector();
        for (int i = 0; i < segment->points.count; i++)
            if (heights[i] != 0.0)
                AppendLinePoint(&kept, segment->points.points + i);
        free(segment->points.points);
        segment->points = kept;
        free(heights);
    }

    /// <summary>The segment that holds point number index of the line, and its number there.</summary>
    private static unsafe MemoryLineSegmentNative* FindSegment(MemoryLineNative* line, ref uint index)
    {
        // With segments of 4 and 3 points, number 5 skips the first segment (5 - 4 = 1) and is
        // point 1 of the second; a number past all points returns null.
        for (int i = 0; i < line->segments.count; i++)
        {
            if (index < line->segments.segments[i]->points.count)
                return line->segments.segments[i];
            index -= (uint)line->segments.segments[i]->points.count;
        }
        return null;
    }

    /// <summary>Deletes points by their numbers along the whole line.</summary>
    internal static unsafe void ejy(MemoryLineNative* line, uint* points, uint count)
    {
        uint[] numbers = new uint[count];
        for (uint i = 0; i < count; i++)
            numbers[i] = points[i];
        // Deleting from the highest number down keeps the lower numbers still to come pointing at
        // the same points.
        Array.Sort(numbers);
        for (int i = numbers.Length - 1; i >= 0; i--)
        {
            uint index = numbers[i];
            MemoryLineSegmentNative* segment = FindSegment(line, ref index);
            if (segment != null)
                eke((qq*)segment, &index, 1);
        }
    }

    /// <summary>Marks points, by their numbers along the line, as selected in their segments.</summary>
    internal static unsafe void ejx(MemoryLineNative* line, int* points, int count)
    {
        for (int i = 0; i < line->segments.count; i++)
        {
            free(line->segments.segments[i]->selected);
            // Earlier selections are discarded. Each array can hold count entries because every
            // point may fall into one segment. Negative numbers become very large when cast to
            // uint, so FindSegment returns null and they are skipped.
            line->segments.segments[i]->selected = (uint*)calloc((uint)Math.Max(count, 1), 4u);
            line->segments.segments[i]->selected_count = 0;
        }
        for (int i = 0; i < count; i++)
        {
            uint index = (uint)points[i];
            MemoryLineSegmentNative* segment = FindSegment(line, ref index);
            if (segment != null)
                segment->selected[segment->selected_count++] = index;
        }
    }
}
