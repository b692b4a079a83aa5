/*
 * Status codes for map file access, carried by FileProcessingException.
 */
namespace MapInfoAccess {
    public enum ErrorCode {
        OK,
        CannotOpen,
        CannotRead,
    }
}
