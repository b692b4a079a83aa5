/*
 * Re-exposes DestinationHistorySequenceBase through typed forwarding calls; each method besides
 * the constructors passes its arguments to the same-named base method and returns its bool when
 * there is one.
 */
using System;

namespace NavigationData
{
public class belnotiaCUdsDestinationHistorySequence : DestinationHistorySequenceBase
{
	public unsafe belnotiaCUdsDestinationHistorySequence(DestinationHistoryList* lst) : base(lst)
	{
	}

	public belnotiaCUdsDestinationHistorySequence() : base()
	{
	}

	public override bool MoveNext()
	{
		bool bRes = base.MoveNext();
		return bRes;
	}

	public void Insert(belnotiaCUdsDestinationHistory obj)
	{
		base.Insert(obj);
	}

	public void PushBack(belnotiaCUdsDestinationHistory obj)
	{
		base.PushBack(obj);
	}

	public void PushFront(belnotiaCUdsDestinationHistory obj)
	{
		base.PushFront(obj);
	}

	public void Delete()
	{
		base.Delete();
	}

	public bool MoveUp(Int32 N)
	{
		bool bRes = base.MoveUp(N);
		return bRes;
	}

	public bool MoveUp()
	{
		// Defaults the step to 1, which reaches ResizeDestinationHistory(m_pList, 1) in the base
		// and is true only if that returns 0.
		bool bRes = base.MoveUp(1);
		return bRes;
	}

	public bool MoveDown(Int32 N)
	{
		bool bRes = base.MoveDown(N);
		return bRes;
	}

	public bool MoveDown()
	{
		// Same default here, reaching TrimDestinationHistory with 1.
		bool bRes = base.MoveDown(1);
		return bRes;
	}

	public void Checkpoint()
	{
		base.Checkpoint();
	}

	public void Confirm()
	{
		base.Confirm();
	}

	public void Revert()
	{
		base.Revert();
	}
}
}
