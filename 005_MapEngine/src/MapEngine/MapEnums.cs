namespace MapEngine
{
    /// <summary>
    /// Kinds of maps in a map set, in the order MapsContainer keeps them.
    /// </summary>
    public enum MapType
    {
        Base,
        Detailed,
        POI,
        Raster,
        InternetData,
        Buildings3D,
        Unknown
    }

    public enum MapSubtype
    {
        Other,
        Marine,
        Lakes
    }

    public enum CoordinateTransformType
    {
        Custom
    }

    public enum EObjectShapeType
    {
    }

    public enum MapPositionChangedState
    {
        Changed
    }

    public enum LineStyle
    {
        None,
        Solid,
        RailRoad,
        DashLine,
        Wide,
        DoubleDash,
        DotLine,
        AdminOutLine
    }

    public enum AreaFillType
    {
        Color,
        Texture,
        CompoundFill
    }

    public enum E_MAP_LANGUAGE
    {
        ENGLISH_LANG,
        DANISH_LANG,
        GERMAN_LANG,
        SPANISH_LANG,
        FINNISH_LANG,
        FRENCH_LANG,
        ITALIAN_LANG,
        HOLLAND_LANG,
        NORSK_LANG,
        PORTUGUESE,
        SWEDISH_LANG
    }

    public enum MapMode
    {
        Normal2D,
        Normal3D
    }

    public enum UserDataType
    {
        Waypoint,
        Geocache,
        UserPOI,
        Route,
        Track,
        AddressBookContact,
        Media
    }

    public enum UserDataOrigin
    {
        LocalUDSData,
        RemoteUDSData
    }

    public enum UDSObjectPart
    {
        Full,
        GeometryOnly,
        WithoutGeometry
    }

    public enum LegendMode
    {
        Speed,
        Elevation
    }

    public enum DeviceError
    {
        NoError
    }

    public enum ERoutingCalcResult
    {
        ERCR_NO_ERRORS,
        ERCR_CONNECTION_FAILED,
        ERCR_ROUTE_NOT_FOUND
    }

    public enum EStreetRouteMode
    {
    }

    public enum EManeuverNo
    {
        EMN_UNKNOWN_MANEUVER,
        EMN_START,
        EMN_TURN,
        EMN_FINISH,
        EMN_VIA_POINT = 25
    }

    public enum ECopyingImagesState
    {
        ECIS_NOT_STARTED,
        ECIS_IN_PROGRESS,
        ECIS_FINISHED
    }

    /// <summary>
    /// ECIR_NOT_ALL_COPIED: an image could not be read or written, the others are copied.
    /// ECIR_GPX_ERROR: the GPX file could not be read or written back.
    /// </summary>
    public enum ECopyingImagesResult
    {
        ECIR_OK,
        ECIR_STOPPED,
        ECIR_NOT_ALL_COPIED,
        ECIR_GPX_ERROR
    }

    public delegate void MapPositionChangedEventHandler(object sender, MapPositionChangedEventArgs e);

    /// <summary>
    /// A colour as Module1.ToDrawingColor unpacks it.
    /// </summary>
    public class DrawingColor
    {
        public short a;
        public short r;
        public short g;
        public short b;
    }

    /// <summary>
    /// The drawing attributes of a label, as Module1.ReadLabelAttributes reads them.
    /// </summary>
    public class LabelAttributes
    {
        public bool border;
        public DrawingColor border_color;
        public bool center;
        public DrawingColor color;
        public string font_face;
        public int font_size;
        public int font_weight;
        public int shield_height;
        public string shield_texture_file;
    }

    public class PegIcon
    {
    }
}
