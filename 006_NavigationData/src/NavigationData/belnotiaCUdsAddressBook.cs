/*
 * Gives an address book record its record-level API on top of AddressBookHandle: construction
 * through a context, OID and deleted checks, OID-based equality, and links to a GeoPoint, a
 * Contact and an AddressGroup. Each link property goes straight to the matching _get or _set
 * method. Dispose(bool) destroys the native book first and then defers to the handle's Dispose,
 * which finds the pointer already cleared.
 */
using System;

namespace NavigationData
{
	public partial class belnotiaCUdsAddressBook : AddressBookHandle, IDisposable
	{
		/// <summary>
		/// fOK only becomes true after CreateObject returns. On an exception the order is: Destroy
		/// in the catch, then base.Dispose(true) in the finally, and then the rethrown exception
		/// reaches the caller.
		/// </summary>
		public belnotiaCUdsAddressBook(pelneRaContextBase ctxt)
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
		/// <summary>
		/// Leaves NativePointer null via the base parameterless constructor, so IsNull returns true
		/// until a pointer is attached.
		/// </summary>
		public belnotiaCUdsAddressBook()
		{
		}
		public unsafe belnotiaCUdsAddressBook(global::belnotiaCUdsAddressBook *refGp) : base(refGp)
		{
		}
		private void DisposeAddressBook()
		{
			this.FinalizeAddressBook();
		}
		private void FinalizeAddressBook()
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
		/// A missing record maps to OID 0, the same value the equality operator treats as having no
		/// OID.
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
		/// A handle with no native pointer reports false.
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
		/// The reference and null checks come first, so NativePointer is only read on non-null
		/// operands. With both OIDs 0, the record pointers must match. A record with OID 7 equals
		/// another with OID 7 and never equals one with OID 0.
		/// </summary>
		public static unsafe bool operator ==(belnotiaCUdsAddressBook obj1, belnotiaCUdsAddressBook obj2)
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
		/// <summary>
		/// Defined as the negation of ==, so the OID and pointer rules there apply unchanged.
		/// </summary>
		public static bool operator !=(belnotiaCUdsAddressBook obj1, belnotiaCUdsAddressBook obj2)
		{
			bool result = !(obj1 == obj2);
			return result;
		}
		/// <summary>
		/// Same value as GetObjectType on an AddressBookHandle, available without an instance.
		/// </summary>
		public static int UDSObjectType()
		{
			int eObjectType = Module1.GetErrorCode1022();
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
		public belnotiaCUdsContact Contact
		{
			get
			{
				belnotiaCUdsContact obj = this._getContact();
				return obj;
			}
			set
			{
				this._setContact(value);
			}
		}
		/// <summary>
		/// On every access, the getter returns whatever _getAddressGroup returns, and the setter
		/// passes the given group to _setAddressGroup.
		/// </summary>
		public belnotiaCUdsAddressGroup AddressGroup
		{
			get
			{
				belnotiaCUdsAddressGroup obj = this._getAddressGroup();
				return obj;
			}
			set
			{
				this._setAddressGroup(value);
			}
		}
		/// <summary>
		/// FinalizeAddressBook and the base path both reach Destroy; the second call finds
		/// NativePointer null and returns without touching native code.
		/// </summary>
		protected override void Dispose(bool b)
		{
			if (b)
			{
				try
				{
					this.DisposeAddressBook();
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
					this.FinalizeAddressBook();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
