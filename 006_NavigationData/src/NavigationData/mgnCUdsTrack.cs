using System;

namespace NavigationData
{
	/// <summary>
	/// A track recorded by the positioning unit. The track consists of a sequence of points with more information. The sequence of this information is used for the analysis.
	/// </summary>
	public partial class mgnCUdsTrack:
		TrackBase
	{
		/// <summary>
		///  As object of UDS classtype track will be created.
		/// 
		/// </summary>
		/// <param name = "ctxt">The UDS context to be used for the creation of the new UDS object.</param>
		/// <exception cref="UDSException">
		/// Error categories:
		/// 
		///     Warning     ::= problem_recoverable | blocked | interrupted
		///     Error       ::= problem_not_recoverable | invalid_call| not_permitted | out_of_resources | not_implemented | failure | internal_error 
		/// 
		/// error_context_invalid and error_real_time_mode are warnings only if they occur during the execution of the api function udsRTFinish.
		/// </exception>
		public mgnCUdsTrack(pelneRaContextBase ctxt)
		{
			// Stays false until the native object is created, so the finally block can tell a
			// failed creation from a successful one.
			bool wasCompleted = false;
			try
			{
				// The context creates the native track and binds it to this wrapper; an exception
				// leaves the wrapper half built.
				ctxt.CreateObject(this);
				wasCompleted = true;
			}
			catch (Exception)
			{
				// Releases any native object created before the failure, then rethrows so the
				// caller sees the original UDSException.
				Destroy();
				throw;
			}
			finally
			{
				// Only a failed creation disposes the proxy here, since the caller never receives
				// a reference to dispose.
				if (!wasCompleted) // if object creation failed, then Dispose() the just created UDS proxy object
					base.Dispose(true); // since eventually no destructor will get called for it has never been created
				// and the user should see the UDSException
			}
		}
		public mgnCUdsTrack()
		{
		}

		/// <summary>
		/// Assign an existing UDS object
		/// </summary>
		/// <param name="refGp">The existing UDS object handle.</param> 
		unsafe public mgnCUdsTrack(global::belnotiaCUdsTrack* refGp)
			: base(refGp) {}

		/// <summary>
		/// Not an override of Object.Finalize; it is called only from Dispose(false).
		/// </summary>
		void Finalize()
		{
			Exec2Rec();
		}

		/// <summary>
		/// Destroy ignores a null native pointer, so repeated calls are harmless.
		/// </summary>
		void Exec2Rec()
		{
			Destroy();
		}

		/// <summary>
		/// Write the UDS object to a UDS-Context.
		/// </summary>
		/// <exception cref="UDSException">
		/// Error categories:
		/// 
		///     Warning     ::= problem_recoverable | blocked | interrupted
		///     Error       ::= problem_not_recoverable | invalid_call | not_permitted | out_of_resources | not_implemented | failure | internal_error | error_track_index_wrong_type | error_track_index_key_not_unique | error_track_segment_index_wrong_type | error_track_segment_index_key_not_unique | error_track_point_index_wrong_type | error_track_point_index_key_not_unique | error_travel_bug_index_wrong_type | error_travel_bug_index_key_not_unique | error_big_vector_index_wrong_type | error_big_vector_index_key_not_unique | error_time_indexed_record_index_wrong_type | error_time_indexed_record_index_key_not_unique 
		/// 
		/// error_context_invalid and error_real_time_mode are warnings only if they occur during the execution of the api function udsRTFinish.
		/// </exception>
		new public void Write()
		{
			base.Write();
		}

		/// <summary>
		/// Remove UDS object from its UDS context (both memory copy and 
		/// in the external context if the UDS object was already written).
		/// </summary> 
		/// <exception cref="UDSException">
		/// Error categories:
		/// 
		///     Warning     ::= problem_recoverable | blocked | interrupted
		///     Error       ::= problem_not_recoverable | invalid_call | not_permitted | out_of_resources | not_implemented | failure | internal_error | error_object_handle_invalid
		/// 
		/// error_context_invalid and error_real_time_mode are warnings only if they occur during the execution of the api function udsRTFinish.
		/// </exception>
		new public void Delete()
		{
			base.Delete();
		}

		/// <summary>
		/// Check if the handle on the UDS object is null.
		/// </summary> 
		/// <exception cref="UDSException">
		/// Error categories:
		/// 
		///     Warning     ::= problem_recoverable | blocked | interrupted
		///     Error       ::= problem_not_recoverable | invalid_call | not_permitted | out_of_resources | not_implemented | failure | internal_error | error_object_handle_invalid
		/// 
		/// error_context_invalid and error_real_time_mode are warnings only if they occur during the execution of the api function udsRTFinish.
		/// </exception>
		new public bool IsNull()
		{
			return base.IsNull();
		}

		/// <summary>
		/// Retrieve object identification.
		/// </summary>
		/// <remarks>
		/// Retrieve object identification. The object identification is the same
		/// information which can be retrieved through SQL query access.
		/// </remarks> 
		new public unsafe uint GetOID()
		{
			// Yields 0 when the handle has no ident record, the same value used for objects that
			// have no OID yet.
			return Module1.belnotiaGetUDSPtr((global::belnotiaBCObject*)NativePointer) == null? 0: (uint)Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((global::belnotiaBCObject*)NativePointer));
		}
		
		/// <summary>
		/// Check if the UDS object is deleted.
		/// </summary> 
		/// <exception cref="UDSException">
		/// Error categories:
		/// 
		///     Warning     ::= problem_recoverable | blocked | interrupted
		///     Error       ::= problem_not_recoverable | invalid_call | not_permitted | out_of_resources | not_implemented | failure | internal_error | error_object_handle_invalid
		/// 
		/// error_context_invalid and error_real_time_mode are warnings only if they occur during the execution of the api function udsRTFinish.
		/// </exception>
		new public unsafe bool IsDeleted()
		{
			// A wrapper with no native object counts as not deleted.
			return NativePointer == null? false: Module1.belnotiaCUDSRecord_isDeleted(Module1.belnotiaGetUDSPtr((global::belnotiaBCObject*)NativePointer));
		}

		/// <summary>
		/// Compare two UDS objects.
		/// </summary>
		/// <param name = "obj1">UDS object to be compared..</param>
		/// <param name = "obj2">UDS object to be compared.</param>
		/// <remarks>
		/// <para>
		/// Two UDS objects are equal, if they both refer to the same UDS-Object, even if contents has been changed in the external UDS-context.
		/// </para>
		/// <para>
		/// If the two UDS objects have the same UDS-OID and reference different UDS objects (i.e. different handles), they are equal and the C++ ==- comparison is not identical. 
		/// We recommend that application code does not have different handles to the same UDS object; this should be avoided by good programming practice.
		/// </para></remarks>
		public unsafe static bool operator==(mgnCUdsTrack obj1, mgnCUdsTrack obj2)
		{
			// Same reference, including both null, is equal without touching native memory.
			if (object.ReferenceEquals(obj1, obj2))
				return true;

			// The casts to object avoid recursion into this operator.
			if (((object)obj1 == null) || ((object)obj2 == null))
				return false;

			// Two wrappers without ident records are treated as equal.
			if( Module1.belnotiaGetUDSPtr((global::belnotiaBCObject*)obj1.NativePointer) == null && Module1.belnotiaGetUDSPtr((global::belnotiaBCObject*)obj2.NativePointer) == null)
				return true;
			if( Module1.belnotiaGetUDSPtr((global::belnotiaBCObject*)obj1.NativePointer) == null || Module1.belnotiaGetUDSPtr((global::belnotiaBCObject*)obj2.NativePointer) == null)
				return false;

			// Unwritten objects both have OID 0, so identity of the native record decides instead
			// of the OID.
			if( Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((global::belnotiaBCObject*)obj1.NativePointer)) == 0 && Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((global::belnotiaBCObject*)obj2.NativePointer)) == 0)
			{
				return ( Module1.belnotiaGetUDSPtr((global::belnotiaBCObject*)obj1.NativePointer) == Module1.belnotiaGetUDSPtr((global::belnotiaBCObject*)obj2.NativePointer) );
				// object without oids....
			}

			// Different handles with the same OID compare equal.
			return( Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((global::belnotiaBCObject*)obj1.NativePointer)) == Module1.belnotiaCUDSRecord_GetOID(Module1.belnotiaGetUDSPtr((global::belnotiaBCObject*)obj2.NativePointer)) );	
		}

		public static bool operator!=(mgnCUdsTrack obj1, mgnCUdsTrack obj2)
		{
			// Defined through == so the two operators stay consistent.
			return !(obj1 == obj2);
		}

		/// <summary>
		/// Returns the UDS class type for this class..
		/// </summary> 
		public static int UDSObjectType()
		{
			return Module1.GetErrorCode1017();
		}

		/// <summary>
		/// Tag of Track UDS-Object
		/// </summary>
		public mgnCUdsTag Tag
		{
			// Every read goes through the native accessor; nothing is cached in this wrapper.
			get
			{
				return _getTag();
			}
			set
			{
				_setTag(value);
			}
		}
		/// <summary>
		/// Releases this level first, then the base class; the finally block makes sure the base
		/// still runs if the release throws.
		/// </summary>
		protected override void Dispose(bool b)
		{
			if (b)
			{
				try
				{
					Exec2Rec();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// Finalizer path: the same order, with the base told not to touch managed state.
				try
				{
					Finalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

}
