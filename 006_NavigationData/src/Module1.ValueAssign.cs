/*
 * Pointer-level assignment helpers. Most of them write into the object their first argument points
 * to and return that same pointer, so calls can be chained. String setters go through UdsString
 * and AppendString. Both geo-object assignments forward to AssignGeoBase on their shared base
 * type. The size and range setters store two doubles side by side.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	public static unsafe mgnstring_t* AppendString(mgnstring_t* p0, mgnstring_t* p1)
	{
		UdsString(p0).Append(UdsString(p1));
		return p0;
	}

	public static unsafe mgnstring_t* AppendString(mgnstring_t* p0, ushort* p1)
	{
		// new string(char*) reads up to the first null character, so p1 must be null-terminated.
		UdsString(p0).Append(new string((char*)p1));
		return p0;
	}

	[SpecialName]
	internal static unsafe belnotiaCUdsGeoGuidedObject* AssignGuidedObject(belnotiaCUdsGeoGuidedObject* b, belnotiaCUdsGeoGuidedObject* fld)
	{
		AssignGeoBase((GeoObjectBase*)b, (GeoObjectBase*)fld);
		return b;
	}

	[SpecialName]
	internal static unsafe belnotiaCUdsGeoObject* AssignGeoObject(belnotiaCUdsGeoObject* b, belnotiaCUdsGeoObject* fld)
	{
		AssignGeoBase((GeoObjectBase*)b, (GeoObjectBase*)fld);
		return b;
	}

	internal static unsafe void* GetObjectPointer(VariantPtr* b)
	{
		void* result = GetVariantObject(b);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SetStringField(StringField* b, VariantPtr* pVal)
	{
		// The string member sits 12 bytes into the field, after its header; the variant's text
		// replaces what it held.
		UdsString((mgnstring_t*)((nint)b + 12)).Clear();
		AppendString((mgnstring_t*)((nint)b + 12), GetVariantStringValue(pVal));
		bool result = true;
		return result;
	}

	internal static unsafe SizeData* SetSize(SizeData* b, double* width, double* height)
	{
		*(double*)b = *width;
		*(double*)((nint)b + 8) = *height;
		return b;
	}

	internal static unsafe RangeData* SetRange(RangeData* b, double* min, double* max)
	{
		*(double*)b = *min;
		*(double*)((nint)b + 8) = *max;
		return b;
	}

	[SpecialName]
	internal static unsafe global::std.ValueHolder* AssignPointer(global::std.ValueHolder* b, global::std.ValueHolder* d)
	{
		return b;
	}

	[SpecialName]
	internal static unsafe RecordBase* InitializeFrom(RecordBase* b, RecordBase* ptr)
	{
		*(int*)b = 0;
		CopyRecordChain(b, ptr);
		return b;
	}
}
