/*
 * Offers list operations on belnotiaCUdsAdventureChain items by forwarding each call to the
 * same-named AdventureChainLinkedList method and returning its bool where there is one.
 */
using System;

namespace NavigationData
{
public class belnotiaCUdsAdventureChainSequence : AdventureChainLinkedList
{
	public unsafe belnotiaCUdsAdventureChainSequence(AdventureChainList* lst) : base(lst)
	{
	}

	public belnotiaCUdsAdventureChainSequence() : base()
	{
	}

	public override bool MoveNext()
	{
		bool bRes = base.MoveNext();
		return bRes;
	}

	public void Insert(belnotiaCUdsAdventureChain obj)
	{
		base.Insert(obj);
	}

	public void PushBack(belnotiaCUdsAdventureChain obj)
	{
		base.PushBack(obj);
	}

	public void PushFront(belnotiaCUdsAdventureChain obj)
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

	/// <summary>
	/// Without an argument the step is 1, so MoveUp() behaves exactly as MoveUp(1).
	/// </summary>
	public bool MoveUp()
	{
		bool bRes = base.MoveUp(1);
		return bRes;
	}

	public bool MoveDown(Int32 N)
	{
		bool bRes = base.MoveDown(N);
		return bRes;
	}

	/// <summary>
	/// MoveDown() likewise defaults its step to 1.
	/// </summary>
	public bool MoveDown()
	{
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
