/*
 * Adapts AdventureDiaryCursor to IEnumerator. Reset and MoveNext forward to ResetEnum and Next,
 * and Current returns whatever Get yields.
 */
using System.Collections;
namespace NavigationData
{
	public partial class belnotiaCUdsAdventureDiaryList : AdventureDiaryCursor, IEnumerable, IEnumerator
	{
		public belnotiaCUdsAdventureDiaryList(pelneRaContextBase ctxt, pelneRaQuery query)
		{
			// flag is set only after Create returns normally. Otherwise the finally block disposes
			// the partly built native object while the exception propagates.
			bool flag = false;
			try
			{
				this.Create(ctxt, query);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					Dispose(true);
				}
			}
		}
		public belnotiaCUdsAdventureDiaryList(pelneRaContextBase ctxt)
		{
			bool flag = false;
			try
			{
				this.Create(ctxt);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					Dispose(true);
				}
			}
		}
		public unsafe belnotiaCUdsAdventureDiaryList(CollectionSlot01* coll) : base(coll)
		{
		}
		public belnotiaCUdsAdventureDiaryList()
		{
		}
		public virtual void Reset()
		{
			this.ResetEnum();
		}
		public virtual bool MoveNext()
		{
			return this.Next();
		}
		public virtual object Current
		{
			get
			{
				object result = this.Get();
				return result;
			}
		}
	}
}
