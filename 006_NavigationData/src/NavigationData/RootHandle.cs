/*
 * Wraps the native root object held in m_pT and ties its release to IDisposable. Dispose(true)
 * goes through DisposeHandle, which calls FinalizeHandle and then sets m_bDisposed; Dispose(false)
 * calls FinalizeHandle only. Destroy calls Module1.DeleteUdsRoot only while m_pT is non-null and
 * then clears it, so a second Destroy does nothing.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace NavigationData;

public partial class RootHandle : pelneRaObjectBaseRoot, IDisposable
{
	/// <summary>
	/// Thread id recorded by FinalizeHandle; stays 0 if that never ran or ran on a thread whose
	/// priority was 2.
	/// </summary>
	public uint m_dwFinThreadID;

	public bool m_bDisposedSuperClass;

	public bool m_bDisposed;

	public bool m_bFinalized;

	public unsafe belnotiaCUdsRoot *m_pT;

	public unsafe void Destroy()
	{
		belnotiaCUdsRoot *ptr = m_pT;
		if (ptr != null)
		{
			Module1.DeleteUdsRoot(ptr, 1u);
			m_pT = null;
			m_bFinalized = true;
		}
	}

	public override int GetObjectType()
	{
		int cUdsRootTypeCode = Module1.GetKindTen();
		return cUdsRootTypeCode;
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
	public unsafe RootHandle(belnotiaCUdsRoot *refT)
	{
		m_bDisposedSuperClass = false;
		m_bDisposed = false;
		m_bFinalized = false;
		m_dwFinThreadID = 0u;
		Assign((belnotiaCUDSRecord*)refT);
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
