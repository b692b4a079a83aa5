using System.Runtime.InteropServices;

namespace NavigationData;

/// <summary>
/// A value that may be null; a null field keeps default(T) and refuses conversion to T.
/// </summary>
public struct pelneRaField<T>
{
	private T m_val;

	private bool m_bIsNull;

	public pelneRaField(T val)
	{
		m_val = val;
		m_bIsNull = false;
	}

	/// <summary>
	/// The two ints only select this null-making overload; their values are ignored.
	/// </summary>
	public pelneRaField(int _i1, int _i2)
	{
		m_val = default(T);
		m_bIsNull = true;
	}

	/// <summary>The value as text in the given format; a null field raises -65563.</summary>
	public string ToString(System.IFormatProvider provider)
	{
		return System.Convert.ToString((T)this, provider);
	}

	/// <summary>A text field in lower case; a null field raises -65563.</summary>
	public string ToLower()
	{
		return ((string)(object)(T)this).ToLower();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool IsNull()
	{
		bool bIsNull = m_bIsNull;
		return bIsNull;
	}

	public static implicit operator pelneRaField<T>(T val)
	{
		pelneRaField<T> result = new pelneRaField<T>(val);
		return result;
	}

	/// <summary>
	/// Assigning UDS.Null to a field yields a null field.
	/// </summary>
	public static implicit operator pelneRaField<T>(belnotiaNullVal val)
	{
		pelneRaField<T> result = new pelneRaField<T>(0, 0);
		return result;
	}

	/// <summary>
	/// Reading a null field raises a native error with status -65563 instead of returning
	/// default(T).
	/// </summary>
	public static implicit operator T(pelneRaField<T> o)
	{
		if (o.IsNull())
		{
			Module1.manageUDSException(-65563);
		}
		T mVal = o.m_val;
		return mVal;
	}
}
