/*
 * Adapts AdventureChainCursor to IEnumerator. Reset and MoveNext forward to ResetEnum and Next,
 * and Current returns whatever Get yields.
 */
using System.Collections;
namespace NavigationData
{
	public partial class belnotiaCUdsAdventureChainList : AdventureChainCursor, IEnumerable, IEnumerator
	{
		public belnotiaCUdsAdventureChainList(pelneRaContextBase ctxt, pelneRaQuery query)
		{
			// flag becomes true only after Create succeeds. On an exception, the finally block
			// runs Dispose(true) to free the already stored native pointer before rethrowing.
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
		public belnotiaCUdsAdventureChainList(pelneRaContextBase ctxt)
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
		public unsafe belnotiaCUdsAdventureChainList(ed* coll) : base(coll)
		{
		}
		public belnotiaCUdsAdventureChainList()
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
