/*
 * Managed wrapper over a native geo cache owner record, reached through the m_pT pointer of its
 * base handle. Creation goes through a context or wraps an existing pointer. Identity and state
 * come from Module1 calls on the record derived from m_pT, and both disposal branches destroy the
 * native object before releasing the base.
 */
using System;
namespace NavigationData
{
	public partial class belnotiaCUdsGeoCacheOwner : GeoCacheOwnerHandle, IDisposable
	{
		/// <summary>
		/// Allocates the native geo cache owner through the context; on failure it is destroyed and the
		/// base disposed before the exception propagates.
		/// </summary>
		public belnotiaCUdsGeoCacheOwner(pelneRaContextBase ctxt)
		{
			bool flag = false;
			try
			{
				try
				{
					ctxt.CreateObject(this);
				}
				catch (Exception)
				{
					// The native object is destroyed first and the exception rethrown; flag stays
					// false, so the finally below disposes the base as well.
					Destroy();
					throw;
				}
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}
		/// <summary>
		/// Allocates nothing itself, unlike the constructor that takes a context.
		/// </summary>
		public belnotiaCUdsGeoCacheOwner()
		{
		}
		/// <summary>
		/// Wraps an existing native geo cache owner instead of allocating one.
		/// </summary>
		public unsafe belnotiaCUdsGeoCacheOwner(global::belnotiaCUdsGeoCacheOwner* refGp) : base(refGp)
		{
		}
		/// <summary>
		/// Both Dispose branches end in Destroy: this one is called when b is true, OnFinalize when
		/// it is false.
		/// </summary>
		private void OnDispose()
		{
			OnFinalize();
		}
		private void OnFinalize()
		{
			Destroy();
		}
		public void Write()
		{
			base.Write();
		}
		public void Delete()
		{
			base.Delete();
		}
		public bool IsNull()
		{
			return base.IsNull();
		}
		public unsafe uint GetOID()
		{
			uint result;
			// Checked first because the OID read needs a record behind the object; without one the
			// result is 0, as for an unsaved record.
			if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.m_pT) == null)
			{
				result = 0U;
			}
			else
			{
				result = (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.m_pT));
			}
			return result;
		}
		public unsafe bool IsDeleted()
		{
			bool result;
			if (this.m_pT == null)
			{
				result = false;
			}
			else
			{
				result = Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.m_pT));
			}
			return result;
		}
		/// <summary>
		/// Same identity rule as way points: reference equality, both empty, or matching OIDs, with
		/// OID 0 on both sides falling back to native address comparison.
		/// </summary>
		public static unsafe bool operator ==(belnotiaCUdsGeoCacheOwner obj1, belnotiaCUdsGeoCacheOwner obj2)
		{
			bool result;
			if ((object)obj1 == (object)obj2)
			{
				result = true;
			}
			else
			{
				if ((object)obj1 == null || (object)obj2 == null)
				{
					result = false;
				}
				else
				{
					if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.m_pT) == null && Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.m_pT) == null)
					{
						result = true;
					}
					else
					{
						if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.m_pT) == null || Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.m_pT) == null)
						{
							result = false;
						}
						else
						{
							// Example: with OIDs 0 and 0, two wrappers match only if their record
							// pointers are the same address; with 4 and 4 they match by OID alone;
							// 0 and 4 go to the else and differ.
							if (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.m_pT)) == 0 && Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.m_pT)) == 0)
							{
								result = ((void*)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.m_pT) == (void*)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.m_pT));
							}
							else
							{
								result = (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.m_pT)) == Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.m_pT)));
							}
						}
					}
				}
			}
			return result;
		}
		public static bool operator !=(belnotiaCUdsGeoCacheOwner obj1, belnotiaCUdsGeoCacheOwner obj2)
		{
			return !(obj1 == obj2);
		}
		public static int UDSObjectType()
		{
			// Same value CreateGeoCacheOwnerList gives InitCollection as the record type of the
			// collection.
			return Module1.GetErrorCode1033();
		}
		protected override void Dispose(bool b)
		{
			if (b)
			{
				try
				{
					this.OnDispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.OnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
