/*
 * Identifies a user data object by its type, origin and numeric id, and builds that identity from
 * each kind of stored user record or from a native display object. The record constructors set the
 * local origin and copy the record's own id field. Two descriptions count as equal only when all
 * three values match.
 */
namespace MapEngine
{
    using NavigationData;

    public class UserObjectDesc
    {
        public UserDataType type;
        public UserDataOrigin orig;
        public uint id;
    
        public UserObjectDesc(uint id, UserDataType type, UserDataOrigin orig)
        {
            this.id = id;
            this.type = type;
            this.orig = orig;
        }

        /// <summary>
        /// Each record constructor below sets the matching UserDataType, the LocalUDSData origin
        /// and that record's id field.
        /// </summary>
        public UserObjectDesc(belnotiaCUdsContact contact)
        {
            type = UserDataType.AddressBookContact;
            orig = UserDataOrigin.LocalUDSData;
            id = contact.COID;
        }

        public UserObjectDesc(belnotiaCUdsMultiMedia multiMedia)
        {
            type = UserDataType.Media;
            orig = UserDataOrigin.LocalUDSData;
            id = multiMedia.MMID;
        }

        public UserObjectDesc(PointOfInterest userPOI)
        {
            type = UserDataType.UserPOI;
            orig = UserDataOrigin.LocalUDSData;
            id = userPOI.POIID;
        }

        public UserObjectDesc(mgnCUdsTrack track)
        {
            type = UserDataType.Track;
            orig = UserDataOrigin.LocalUDSData;
            id = track.TID;
        }

        public UserObjectDesc(belnotiaCUdsRoute route)
        {
            type = UserDataType.Route;
            orig = UserDataOrigin.LocalUDSData;
            id = route.RID;
        }

        public UserObjectDesc(belnotiaCUdsGeoCache geoCache)
        {
            type = UserDataType.Geocache;
            orig = UserDataOrigin.LocalUDSData;
            id = geoCache.GCID;
        }

        public UserObjectDesc(belnotiaCUdsWayPoint wayPoint)
        {
            type = UserDataType.Waypoint;
            orig = UserDataOrigin.LocalUDSData;
            id = wayPoint.WPID;
        }

        /// <summary>
        /// Copies the three fields of the pointed-to native object, casting them to the managed
        /// enums and uint. The pointer must be valid and is not kept.
        /// </summary>
        public unsafe UserObjectDesc(UserDataDisplayObject *user_disp_object)
        {
            type = (UserDataType)((*user_disp_object).type);
            orig = (UserDataOrigin)((*user_disp_object).origin);
            id = (uint)((*user_disp_object).objectID);
        }

        /// <summary>
        /// Compares type, origin and id; a null other throws NullReferenceException.
        /// </summary>
        public bool IsEqual(UserObjectDesc other)
        {
            if ( type != other.type )
                return false;
            if ( orig != other.orig )
                return false;
            if ( id != other.id )
                return false;
            return true;
        }

        /// <summary>
        /// An instance method, not an operator, running the same three-field test as IsEqual.
        /// </summary>
        public bool op_Equality(UserObjectDesc other)
        {
            
            if ( type != other.type )
                return false;
            if ( orig != other.orig )
                return false;
            if ( id != other.id )
                return false;
            return true;
        }
    }
}
