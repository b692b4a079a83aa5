/*
 * Adapts AddressBookCursor to IEnumerator. Reset and MoveNext forward to ResetEnum and Next, and
 * Current returns whatever Get yields.
 */
using System.Collections;
namespace NavigationData
{
	public partial class belnotiaCUdsAddressBookList : AddressBookCursor, IEnumerable, IEnumerator
	{
		public belnotiaCUdsAddressBookList(pelneRaContextBase ctxt, pelneRaQuery query)
		{
			// If Create throws, flag stays false and the finally block disposes the partly built
			// native object before the exception leaves the constructor.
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
		public belnotiaCUdsAddressBookList(pelneRaContextBase ctxt)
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
		public unsafe belnotiaCUdsAddressBookList(ea* coll) : base(coll)
		{
		}
		public belnotiaCUdsAddressBookList()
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
