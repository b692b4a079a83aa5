/*
 * Wraps one native timestamp object held in m_pT and ties its release to IDisposable.
 * Dispose(true) goes through DisposeHandle, which calls FinalizeHandle and then sets m_bDisposed;
 * Dispose(false) calls FinalizeHandle only. Destroy calls Module1.DestroyDy only while m_pT is
 * non-null and then clears it, so a second Destroy does nothing.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace NavigationData;

public partial class TimeStampHandle : pelneRaObjectBaseRoot, IDisposable
{
	/// <summary>
	/// Thread id recorded by FinalizeHandle; stays 0 if that never ran or ran on a thread whose
	/// priority was 2.
	/// </summary>
	public uint m_dwFinThreadID;

	public bool m_bDisposedSuperClass;

	public bool m_bDisposed;

	public bool m_bFinalized;

	public unsafe ChainSlotC *m_pT;

	public unsafe void Destroy()
	{
		ChainSlotC *ptr = m_pT;
		if (ptr != null)
		{
			Module1.DestroyDy(ptr, 1u);
			m_pT = null;
			m_bFinalized = true;
		}
	}

	public override int GetObjectType()
	{
		int cCUdsTimeStampTypeCode = Module1.GetZeroValue3();
		return cCUdsTimeStampTypeCode;
	}

	public override unsafe belnotiaCUDSRecord* GetRecord()
	{
		belnotiaBCObject* ptr = (belnotiaBCObject*)m_pT;
		belnotiaCUDSRecord* ptr2 = Module1.belnotiaGetUDSPtr(ptr);
		return ptr2;
	}

	/// <summary>
	/// m_pT is not set here; refT, cast to a record pointer, goes only to Assign.
	/// </summary>
	public unsafe TimeStampHandle(ChainSlotC *refT)
	{
		m_bDisposedSuperClass = false;
		m_bDisposed = false;
		m_bFinalized = false;
		m_dwFinThreadID = 0u;
		Assign((belnotiaCUDSRecord*)refT);
	}

	public unsafe TimeStampHandle()
	{
		m_pT = null;
		m_bDisposedSuperClass = false;
		m_bDisposed = false;
		m_bFinalized = false;
		m_dwFinThreadID = 0u;
	}

	private void DisposeHandle()
	{
		FinalizeHandle();
		m_bDisposed = true;
	}

	private unsafe void FinalizeHandle()
	{
		if (Module1.GetThreadPriority(Module1.GetCurrentThread()) != 2)
		{
			m_dwFinThreadID = Module1.GetCurrentThreadId();
		}
		Destroy();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool IsNull()
	{
		ChainSlotC *ptr = m_pT;
		bool result;
		// A null pointer reports true at once; otherwise IsObjectNull decides, so a set pointer
		// can still report null.
		if (ptr == null)
		{
			result = true;
		}
		else
		{
			result = Module1.IsObjectNull((belnotiaBCObject*)ptr);
		}
		return result;
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
	{
		if (b)
		{
			DisposeHandle();
			return;
		}
		FinalizeHandle();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
}
