/*
 * Adds record-level operations to the address handle: creation through a context, OID lookup,
 * deleted state, OID-based equality, and a GeoPoint link. Disposal builds on AddressHandle: the
 * override first runs FinalizeAddress, which calls Destroy, and then calls the base Dispose. The
 * base Dispose's own Destroy finds NativePointer already null and frees nothing. Equality compares
 * stored records by OID and falls back to record identity when neither has an OID.
 */
using System;

namespace NavigationData
{
	public partial class belnotiaCUdsAddress : AddressHandle, IDisposable
	{
		/// <summary>
		/// If CreateObject throws, Destroy releases whatever was attached and the exception is
		/// rethrown. Because fOK stays false, the finally block also runs base.Dispose(true) to
		/// mark the handle disposed before the exception leaves the constructor.
		/// </summary>
		public belnotiaCUdsAddress(pelneRaContextBase ctxt)
		{
			bool fOK = false;
			try
			{
				try
				{
					ctxt.CreateObject(this);
				}
				catch (Exception)
				{
					this.Destroy();
					throw;
				}
				fOK = true;
			}
			finally
			{
				if (!fOK)
				{
					base.Dispose(true);
				}
			}
		}
		public belnotiaCUdsAddress()
		{
		}
		/// <summary>
		/// Wraps an existing native address through the AddressHandle pointer constructor.
		/// </summary>
		public unsafe belnotiaCUdsAddress(global::belnotiaCUdsAddress *refGp) : base(refGp)
		{
		}
		private void DisposeAddress()
		{
			this.FinalizeAddress();
		}
		private void FinalizeAddress()
		{
			this.Destroy();
		}
		public new void Write()
		{
			base.Write();
		}
		public new void Delete()
		{
			base.Delete();
		}
		public new bool IsNull()
		{
			bool fNull = base.IsNull();
			return fNull;
		}
		/// <summary>
		/// Returns 0 when there is no record behind the pointer; otherwise the native OID is cast
		/// to uint.
		/// </summary>
		public unsafe uint GetOID()
		{
			uint oID;
			if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(this.NativePointer)) == null)
			{
				oID = 0u;
			}
			else
			{
				oID = (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(this.NativePointer)));
			}
			return oID;
		}
		/// <summary>
		/// Tests NativePointer rather than the record pointer, and a handle without a pointer
		/// reports false.
		/// </summary>
		public unsafe bool IsDeleted()
		{
			bool deleted;
			if (this.NativePointer == null)
			{
				deleted = false;
			}
			else
			{
				deleted = Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(this.NativePointer)));
			}
			return deleted;
		}
		/// <summary>
		/// Trace: the same reference, or both records missing, gives true, while one missing record
		/// gives false. If both OIDs are 0, only the same record pointer matches. Otherwise the
		/// OIDs decide: records with OID 12 and 12 are equal even through different handles, and
		/// OID 0 against 12 is unequal.
		/// </summary>
		public static unsafe bool operator ==(belnotiaCUdsAddress obj1, belnotiaCUdsAddress obj2)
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
					if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(obj1.NativePointer)) == null && Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(obj2.NativePointer)) == null)
					{
						result = true;
					}
					else
					{
						if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(obj1.NativePointer)) == null || Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(obj2.NativePointer)) == null)
						{
							result = false;
						}
						else
						{
							if (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(obj1.NativePointer))) == 0 && Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(obj2.NativePointer))) == 0)
							{
								result = (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(obj1.NativePointer)) == Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(obj2.NativePointer)));
							}
							else
							{
								result = (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(obj1.NativePointer))) == Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)(obj2.NativePointer))));
							}
						}
					}
				}
			}
			return result;
		}
		public static bool operator !=(belnotiaCUdsAddress obj1, belnotiaCUdsAddress obj2)
		{
			bool result = !(obj1 == obj2);
			return result;
		}
		/// <summary>
		/// Static form of the object type, matching what GetObjectType returns for an instance.
		/// </summary>
		public static int UDSObjectType()
		{
			int eObjectType = Module1.GetErrorCode1007();
			return eObjectType;
		}
		public belnotiaCUdsGeoPoint GeoPoint
		{
			get
			{
				belnotiaCUdsGeoPoint obj = this._getGeoPoint();
				return obj;
			}
			set
			{
				this._setGeoPoint(value);
			}
		}
		/// <summary>
		/// The base call sits in finally, so the handle is still disposed even if FinalizeAddress
		/// throws.
		/// </summary>
		protected override void Dispose(bool b)
		{
			if (b)
			{
				try
				{
					this.DisposeAddress();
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
					this.FinalizeAddress();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
