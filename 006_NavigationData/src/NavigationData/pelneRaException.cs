using System;

namespace NavigationData;

/// <summary>
/// Carries a native status code, which GetStatus returns.
/// </summary>
public class pelneRaException : Exception
{
	private int m_status;

	public pelneRaException(int status)
		: base("UDS error " + status)
	{
		m_status = status;
	}

	public int GetStatus()
	{
		int status = m_status;
		return status;
	}
}
