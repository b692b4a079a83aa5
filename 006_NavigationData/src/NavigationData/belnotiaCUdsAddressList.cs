/*
 * Adapts AddressCursor to IEnumerator. Reset and MoveNext forward to ResetEnum and Next, and
 * Current returns the result of Get.
 */
using System.Collections;
namespace NavigationData
{
	public partial class belnotiaCUdsAddressList : AddressCursor, IEnumerable, IEnumerator
	{
		public belnotiaCUdsAddressList(pelneRaContextBase ctxt, pelneRaQuery query)
		{
			// If Create fails, flag stays false and the finally block disposes the native object
			// that Create had already stored, then the exception continues.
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
		public belnotiaCUdsAddressList(pelneRaContextBase ctxt)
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
		public unsafe belnotiaCUdsAddressList(dz* coll) : base(coll)
		{
		}
		public belnotiaCUdsAddressList()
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
