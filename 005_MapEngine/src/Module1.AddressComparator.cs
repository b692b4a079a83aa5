/*
 * Declares native engine imports and helpers that read and write raw comparator and address memory
 * at fixed offsets. In the comparator, offset 0 holds the string comparator pointer, offset 8 the
 * bound Side, and offsets 204 and 208 the left and right ZC_INFO pointers. SearchAddressFilter
 * checks the filled filter parts against the ranges and may bind the side. FillAddressInfo then
 * copies missing parts from the bound side's range. Both walk four handles that end at offset 24
 * of the address, from index 3 down to 0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using NativeBindings;
using Side = AddressSearcherImpl.AddressSearcherCmp.Side;

internal partial class Module1
{
    /// <summary>
    /// The ThisCall convention passes target as the instance pointer. These four overloads differ
    /// only in the type of value.
    /// </summary>
    [DllImport(NativeEngine, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeHandle* AssignString(NativeHandle* target, sbyte value);

    [DllImport(NativeEngine, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeHandle* AssignString(NativeHandle* target, NativeHandle* value);

    [DllImport(NativeEngine, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeHandle* AssignString(NativeHandle* target, sbyte* value);

    [DllImport(NativeEngine, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe NativeHandle* AssignString(NativeHandle* target, ushort* value);

    /// <summary>
    /// U1 reads the native result as a one-byte bool.
    /// </summary>
    [DllImport(NativeEngine, CallingConvention = CallingConvention.ThisCall)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool IsNullNode(FieldPointer* node);

    [DllImport(NativeEngine, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int CompareStrings(CStringComparator* comparator, sbyte* left, sbyte* right, SearchCompMode mode);

    /// <summary>
    /// Clears the string buffer
    /// </summary>
    internal static unsafe c_string_buf* ResetCStringBuffer(c_string_buf* buffer)
    {
        *(int*)buffer = 0;
        *((int*)buffer + 1) = 0;
        // Both 32-bit words at the start are zeroed, and the same pointer is returned so the call
        // can be chained.
        return buffer;
    }

    /// <summary>
    /// Returns the side the comparator is bound to
    /// </summary>
    internal static unsafe Side GetComparisonSide(AddressSearcherImpl.AddressSearcherCmp* comparator)
    {
        // SearchAddressFilter, SetComparisonSide and FillAddressInfo read and write the side at
        // this same offset.
        return *(Side*)((byte*)comparator + 8);
    }

    /// <summary>
    /// Checks the filled parts of the filter against both address ranges
    /// and binds the comparator to a side where possible
    /// </summary>
    internal static unsafe bool SearchAddressFilter(AddressSearcherImpl.AddressSearcherCmp* comparator, AddressSearcherImpl.AddressInfo* filter)
    {
        // If the comparator is not ready, the method returns false without touching the side.
        if (!IsComparatorReady(comparator))
            return false;

        CStringComparator** stringComparator = (CStringComparator**)comparator;
        Side* side = (Side*)((byte*)comparator + 8);
        ZC_INFO** leftInfo = (ZC_INFO**)((byte*)comparator + 204);
        ZC_INFO** rightInfo = (ZC_INFO**)((byte*)comparator + 208);

        // The field pointer is decremented before first use, so indexes 3, 2, 1 and 0 visit the
        // four handles just below offset 24.
        int index = 4;
        NativeHandle* field = (NativeHandle*)((byte*)filter + 24);
        do
        {
            index--;
            field--;
            // An empty filter part places no constraint on either side.
            if (IsNullNode((FieldPointer*)field))
                continue;

            Side current = *side;
            // The left range is tried first while the side is Undefined or Left.
            if (current != Side.Right)
            {
                sbyte* leftValue = GetAddressComponent(index, *leftInfo);
                if (MatchesComponent(comparator, leftValue, field, (uint)index))
                {
                    ZC_INFO* right = *rightInfo;
                    sbyte* rightValue = GetAddressComponent(index, right);
                    // The side is bound to Left only when the two ranges are separate records and
                    // this component differs exactly between them. For example, left "A" and right
                    // "B" with a match on "A" gives Left. Equal components leave the side
                    // Undefined, so a later index can still decide it.
                    if (*leftInfo != right && *side == Side.Undefined
                        && CompareStrings(*stringComparator, leftValue, rightValue, SearchCompMode.Exact) != 0)
                        *side = Side.Left;
                    continue;
                }

                // A left mismatch is final if the side is already Left or both pointers share one
                // record. Otherwise the loop falls through to test the right range.
                current = *side;
                if (current == Side.Left || *leftInfo == *rightInfo)
                    return false;
            }

            if (current != Side.Left)
            {
                sbyte* rightValue = GetAddressComponent(index, *rightInfo);
                // A part that fits neither allowed range ends the search with false.
                if (!MatchesComponent(comparator, rightValue, field, (uint)index))
                    return false;

                if (*side == Side.Undefined)
                {
                    sbyte* leftValue = GetAddressComponent(index, *leftInfo);
                    if (CompareStrings(*stringComparator, leftValue, rightValue, SearchCompMode.Exact) != 0)
                        *side = Side.Right;
                }
            }
        } while (index != 0);

        // Each non-empty filter part matched a range the side allows.
        return true;
    }

    /// <summary>
    /// Binds the comparator to a side, unless it is bound to another one
    /// </summary>
    internal static unsafe bool SetComparisonSide(AddressSearcherImpl.AddressSearcherCmp* comparator, Side side)
    {
        // Passing the side already bound returns true. Passing any other value while a side is
        // bound, including Undefined, returns false.
        Side* current = (Side*)((byte*)comparator + 8);
        if (side == *current)
            return true;
        if (*current != Side.Undefined)
            return false;
        *current = side;
        return true;
    }

    /// <summary>
    /// Fills the empty parts of the address from the range of the bound side
    /// </summary>
    internal static unsafe bool FillAddressInfo(AddressSearcherImpl.AddressSearcherCmp* comparator, AddressSearcherImpl.AddressInfo* info)
    {
        if (!IsComparatorReady(comparator))
            return false;

        int index = 4;
        NativeHandle* field = (NativeHandle*)((byte*)info + 24);
        do
        {
            index--;
            field--;
            if (IsNullNode((FieldPointer*)field))
            {
                ZC_INFO* source;
                // An Undefined side takes its parts from the left range.
                if (*(Side*)((byte*)comparator + 8) == Side.Right)
                    source = *(ZC_INFO**)((byte*)comparator + 208);
                else
                    source = *(ZC_INFO**)((byte*)comparator + 204);

                // The loop only produces indexes 0 to 3, so this check passes on every iteration.
                if ((uint)index < 4u)
                    AssignString(field, GetAddressComponent(index, source));
            }
        } while (index != 0);

        return true;
    }

    /// <summary>
    /// Starts a partial search for the address
    /// </summary>
    internal static unsafe bool StartPartialSearch(AddressSearcherImpl.PartialSearch* search, AddressSearcherImpl.AddressInfo* info)
    {
        *((sbyte*)search + 32) = 0;
        // The byte at offset 32 is cleared before the search pointer is passed on as a manager,
        // with the flag set to true.
        return FindAddress((AddressSearcherImpl.AddressSearcherManager*)search, info, true);
    }
}
