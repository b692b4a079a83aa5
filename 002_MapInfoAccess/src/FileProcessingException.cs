/*
 * Exception carrying an ErrorCode; ImageManager throws it when a map file cannot be opened or
 * read.
 */
namespace MapInfoAccess {
    using System;

    public class FileProcessingException : Exception {
        private ErrorCode errorCode;

        public FileProcessingException(ErrorCode errorCodeArg) {
            this.errorCode = errorCodeArg;
        }

        public ErrorCode Status {
            get { return errorCode;}
        }
    }
}
