/*
 * Integer object created through a context, with its own disposal layer over IntegerHandle.
 * Dispose(true) sets m_bDisposedSuperClass and releases the native object, then runs base
 * Dispose(true) in a finally block.
 */
using System;
using System.Runtime.InteropServices;

#nullable enable

namespace NavigationData;

public class belnotiaCUdsInteger : IntegerHandle, IDisposable
{
	public int m_i;

	public belnotiaCUdsInteger(pelneRaContextBase ctxt)
	{
		bool flag = false;
		try
		{
			ctxt.CreateObject(this);
			flag = true;
		}
		catch (Exception)
		{
			// If CreateObject throws, Destroy releases m_pT, and the base Dispose(true) in the
			// finally block then only sets m_bDisposed because m_pT is already null.
			Destroy();
			throw;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	public belnotiaCUdsInteger()
	{
	}

	public unsafe belnotiaCUdsInteger(ChainSlotB *refGp)
		: base(refGp)
	{
	}

	private void DisposeObject()
	{
		m_bDisposedSuperClass = true;
		FinalizeObject();
	}

	private void FinalizeObject()
	{
		Destroy();
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public new bool IsNull()
	{
		bool result = base.IsNull();
		return result;
	}

	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
	{
		if (b)
		{
			try
			{
				DisposeObject();
			}
			finally
			{
				base.Dispose(true);
			}
			return;
		}
		try
		{
			FinalizeObject();
		}
		finally
		{
			base.Dispose(false);
		}
	}
}
