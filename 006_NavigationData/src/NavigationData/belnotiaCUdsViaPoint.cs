/*
 * Managed wrapper for a native via-point record built on ViaPointBase. Its properties and record
 * queries reach the native object through NativePointer and belnotiaGetUDSPtr. Two wrappers
 * compare equal when they hold the same stored record by object id, or the same native record when
 * neither has an id yet. Dispose and finalization both call Destroy, then let the base clean up.
 */
using System;
namespace NavigationData
{
	public partial class belnotiaCUdsViaPoint : ViaPointBase, IDisposable
	{
		public belnotiaCUdsViaPoint(pelneRaContextBase ctxt)
		{
			// On failure, Destroy runs before rethrowing. Because flag is still false, the finally
			// block then runs base.Dispose(true), so both cleanup paths run.
			bool flag = false;
			try
			{
				try
				{
					ctxt.CreateObject(this);
				}
				catch (Exception)
				{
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
		public belnotiaCUdsViaPoint()
		{
		}
		public unsafe belnotiaCUdsViaPoint(global::belnotiaCUdsViaPoint* refGp) : base(refGp)
		{
		}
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
			// A wrapper with no native record reports object id 0.
			if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer) == null)
			{
				result = 0U;
			}
			else
			{
				result = (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer));
			}
			return result;
		}
		public unsafe bool IsDeleted()
		{
			bool result;
			// Only a null NativePointer short-circuits to false. Otherwise the native record's
			// deleted flag is returned.
			if (this.NativePointer == null)
			{
				result = false;
			}
			else
			{
				result = Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)this.NativePointer));
			}
			return result;
		}
		public static unsafe bool operator ==(belnotiaCUdsViaPoint obj1, belnotiaCUdsViaPoint obj2)
		{
			bool result;
			// Equality is checked in order. The same reference, or two wrappers both without a
			// record, gives true. Either operand null, or only one with a record, gives false.
			// Then object ids are compared. Ids 7 and 7 give true. Ids 0 and 5 give false.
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
					if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null && Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null)
					{
						result = true;
					}
					else
					{
						if (Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == null || Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer) == null)
						{
							result = false;
						}
						else
						{
							// When both ids are 0 the records are unsaved, so they are equal only
							// if both wrappers point to the same native record. Two separate new
							// records with id 0 compare unequal.
							if (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == 0 && Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)) == 0)
							{
								result = ((void*)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer) == (void*)Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer));
							}
							else
							{
								result = (Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj1.NativePointer)) == Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((belnotiaBCObject*)obj2.NativePointer)));
							}
						}
					}
				}
			}
			return result;
		}
		public static bool operator !=(belnotiaCUdsViaPoint obj1, belnotiaCUdsViaPoint obj2)
		{
			// Defined as the negation of ==, so it follows the same null and object id rules.
			return !(obj1 == obj2);
		}
		public static int UDSObjectType()
		{
			// Returns the value of Module1.GetErrorCode1020 as this type's object type code.
			return Module1.GetErrorCode1020();
		}
		public mgnCUdsTrackSegment TrackSegment
		{
			get
			{
				mgnCUdsTrackSegment result = this._getTrackSegment();
				return result;
			}
			set
			{
				this._setTrackSegment(value);
			}
		}
		/// <summary>
		/// Returns a wrapper of this same type. The stored link is read and written through
		/// _getVpNext and _setVpNext.
		/// </summary>
		public belnotiaCUdsViaPoint VpNext
		{
			get
			{
				belnotiaCUdsViaPoint result = this._getVpNext();
				return result;
			}
			set
			{
				this._setVpNext(value);
			}
		}
		public belnotiaCUdsRouteSegment RouteSegment
		{
			get
			{
				belnotiaCUdsRouteSegment result = this._getRouteSegment();
				return result;
			}
			set
			{
				this._setRouteSegment(value);
			}
		}
		public belnotiaCUdsGeoPoint GeoPoint
		{
			get
			{
				belnotiaCUdsGeoPoint result = this._getGeoPoint();
				return result;
			}
			set
			{
				this._setGeoPoint(value);
			}
		}
		public belnotiaCUdsDirections Directions
		{
			get
			{
				belnotiaCUdsDirections result = this._getDirections();
				return result;
			}
			set
			{
				this._setDirections(value);
			}
		}
		/// <summary>
		/// DerivedFrom is typed as the common root pelneRaObjectBaseRoot, so any record kind can be
		/// assigned.
		/// </summary>
		public pelneRaObjectBaseRoot DerivedFrom
		{
			get
			{
				pelneRaObjectBaseRoot result = this.__getDerivedFrom();
				return result;
			}
			set
			{
				this.__setDerivedFrom(value);
			}
		}
		protected override void Dispose(bool b)
		{
			// OnDispose and OnFinalize both call Destroy. The base Dispose sits in a finally
			// block, so it is reached even if Destroy throws.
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
