/*
 * Wraps one native bounding-box object held in m_pT and ties its release to IDisposable.
 * Dispose(true) goes through DisposeHandle, which calls FinalizeHandle and then sets m_bDisposed;
 * Dispose(false) calls FinalizeHandle only. Destroy releases the object only while m_pT is
 * non-null and then clears it, so a second Destroy does nothing.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace NavigationData;

public partial class BoundingBoxHandle : pelneRaObjectBaseRoot, IDisposable
{
	/// <summary>
	/// Thread id recorded by FinalizeHandle; stays 0 if that never ran or ran on a thread whose
	/// priority was 2.
	/// </summary>
	public uint m_dwFinThreadID;

	public bool m_bDisposedSuperClass;

	public bool m_bDisposed;

	public bool m_bFinalized;

	public unsafe global::belnotiaCUdsBoundingBox *m_pT;

	public unsafe void Destroy()
	{
		global::belnotiaCUdsBoundingBox *ptr = m_pT;
		if (ptr != null)
		{
			Module1.DestroyBoundingBox(ptr, 1u);
			m_pT = null;
			m_bFinalized = true;
		}
	}

	public override int GetObjectType()
	{
		int cCUdsBoundingBoxTypeCode = Module1.GetKindZero();
		return cCUdsBoundingBoxTypeCode;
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
	public unsafe BoundingBoxHandle(global::belnotiaCUdsBoundingBox *refT)
	{
		m_bDisposedSuperClass = false;
		m_bDisposed = false;
		m_bFinalized = false;
		m_dwFinThreadID = 0u;
		Assign((belnotiaCUDSRecord*)refT);
	}

	public unsafe BoundingBoxHandle()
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
		global::belnotiaCUdsBoundingBox *ptr = m_pT;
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
