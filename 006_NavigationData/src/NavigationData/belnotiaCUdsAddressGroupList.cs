/*
 * Adapts AddressGroupCursor to IEnumerator. Reset and MoveNext forward to ResetEnum and Next, and
 * Current returns the result of Get.
 */
using System.Collections;
namespace NavigationData
{
	public partial class belnotiaCUdsAddressGroupList : AddressGroupCursor, IEnumerable, IEnumerator
	{
		public belnotiaCUdsAddressGroupList(pelneRaContextBase ctxt, pelneRaQuery query)
		{
			// A throwing Create leaves flag false, so the finally block runs Dispose(true) and
			// frees any native object already allocated before the exception propagates.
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
		public belnotiaCUdsAddressGroupList(pelneRaContextBase ctxt)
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
		public unsafe belnotiaCUdsAddressGroupList(eb* coll) : base(coll)
		{
		}
		public belnotiaCUdsAddressGroupList()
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
