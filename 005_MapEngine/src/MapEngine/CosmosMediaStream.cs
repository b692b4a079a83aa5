/*
 * Presents a native CMediaStream as a read-only, seekable .NET Stream. Reads, seeks, length and
 * position requests all go through the m_stream pointer. Read copies native bytes into the managed
 * buffer through a pinned scratch array. The object owns one reference to the native stream:
 * Dispose_core releases it and clears the pointer, and both explicit disposal and the finalizer
 * reach that code through Dispose(bool).
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace MapEngine
{
    /// <summary>
    /// Creates Stream object from Cosmos CMediaStream object
    /// </summary>
    public class CosmosMediaStream : Stream, IDisposable
    {
        /// <summary>
        /// Native stream owned by this wrapper, null once released. Length, Position, Seek and Read
        /// dereference it without a check, so they must not run after disposal.
        /// </summary>
        private unsafe CMediaStream* m_stream;

        /// <summary>
        /// The caller's pointer is stored as is, without a null check, and this object releases it
        /// when it is disposed or finalized.
        /// </summary>
        public unsafe CosmosMediaStream(CMediaStream* stream)
        {
            bool ok = false;
            try
            {
                m_stream = stream;
                ok = true;
            }
            finally
            {
                if (!ok) Dispose(true);
            }
        }

        /// <summary>
        /// The finalizer takes the Dispose(false) path, which calls Release on the native stream
        /// if it has not been released already.
        /// </summary>
        ~CosmosMediaStream()
        {
            Dispose(false);
        }

        private void ReleaseCMediaStream()
        {
        }

        private unsafe void Dispose_core()
        {
            // Clearing the field after Release means a second pass, such as a repeated Dispose,
            // finds null and does nothing.
            CMediaStream* stream = m_stream;
            if (stream != null)
            {
                stream->Release();
                m_stream = null;
            }
        }

        #region Public Methods and Properties

        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanSeek
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return false; }
        }

        public override unsafe long Length
        {
            get { return m_stream->GetSize(); }
        }

        public override unsafe long Position
        {
            get { return m_stream->GetSeekPosition(); }
            set { m_stream->Seek((int)value, CMediaStream.SEEK_TYPE.SEEK_SET); }
        }

        public override void Flush()
        {

        }

        public override void SetLength(long len)
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// SeekOrigin.End reaches the default branch, and the value returned is whatever the native
        /// Seek returns.
        /// </summary>
        public override unsafe long Seek(long pos, SeekOrigin o)
        {
            switch (o)
            {
                case SeekOrigin.Begin: return m_stream->Seek((int)pos, CMediaStream.SEEK_TYPE.SEEK_SET);
                case SeekOrigin.Current: return m_stream->Seek((int)pos, CMediaStream.SEEK_TYPE.SEEK_CUR);
                default: return m_stream->Seek((int)pos, CMediaStream.SEEK_TYPE.SEEK_END);
            }
        }

        /// <summary>
        /// Reads into a fresh count-sized array pinned with fixed, then copies only the bytes the
        /// native Read reports into buf starting at ofs. For count 10 and a native result of 4,
        /// buf[ofs] through buf[ofs+3] are filled and 4 is returned. A result of 0 or less copies
        /// nothing and is returned unchanged.
        /// </summary>
        public override unsafe int Read(byte[] buf, int ofs, int count)
        {
            int result;
            fixed (byte* bytes = new byte[count])
            {
                result = (int)m_stream->Read(bytes, (uint)count);
                IntPtr buffer = new IntPtr(bytes);
                if (result > 0)
                    Marshal.Copy(buffer, buf, ofs, result);
            }
            return result;
        }

        public override void Write(byte[] buf, int ofs, int count)
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Both paths call Dispose_core. Both paths always reach
        /// base.Dispose.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Dispose_core();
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
                    Dispose_core();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #endregion
    }
}
