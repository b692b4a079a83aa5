using System;

namespace NavigationData;

/// <summary>
/// Carries a native status code; m_status is never set here, so GetStatus returns 0 unless it is
/// set elsewhere.
/// </summary>
public class pelneRaException : Exception
{
	private int m_status;

	public int GetStatus()
	{
		int status = m_status;
		return status;
	}
}
