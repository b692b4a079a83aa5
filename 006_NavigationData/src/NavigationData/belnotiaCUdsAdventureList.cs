/*
 * Adapts AdventureCursor to IEnumerator. Reset and MoveNext forward to ResetEnum and Next, and
 * Current returns the result of Get.
 */
using System.Collections;
namespace NavigationData
{
	public partial class belnotiaCUdsAdventureList : AdventureCursor, IEnumerable, IEnumerator
	{
		public belnotiaCUdsAdventureList(pelneRaContextBase ctxt, pelneRaQuery query)
		{
			// If Create throws, flag remains false and the finally block calls Dispose(true), so
			// the stored native pointer is freed before the exception leaves.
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
		public belnotiaCUdsAdventureList(pelneRaContextBase ctxt)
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
		public unsafe belnotiaCUdsAdventureList(ec* coll) : base(coll)
		{
		}
		public belnotiaCUdsAdventureList()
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
