/*
 * Drives a native CGPXProcessor that copies the images referenced by a GPX file into a directory.
 * The constructor allocates a raw unmanaged block and constructs the processor in it. CopyImages
 * passes its string arguments as ANSI copies. The state, result and image-count getters let a
 * caller follow progress, and StopCurrentProcess asks the processor to stop.
 */
using System;
using System.Runtime.InteropServices;

namespace MapEngine
{
    public partial class GPXProcessingWrapper : IDisposable
    {

        private unsafe CGPXProcessor* m_native_processor;

        public unsafe GPXProcessingWrapper()
        {
            bool ok;
            // The block comes from AllocHGlobal, not the managed heap. Construct runs on it in
            // place, and its return value becomes the processor pointer.
            CGPXProcessor* processor_alloc = (CGPXProcessor*)Marshal.AllocHGlobal(28).ToPointer();
            ok = false;
            try
            {
                m_native_processor = processor_alloc == null ? null : processor_alloc->Construct();
                ok = true;
            }
            finally
            {
                // Frees the raw block only when Construct threw, so a failed constructor leaves no
                // allocation behind.
                if (!ok) Marshal.FreeHGlobal(new IntPtr(processor_alloc));
            }
        }

        public unsafe void CopyImages(string gpx_file_path, string dst_directory, [MarshalAs(UnmanagedType.I1)] bool write_new_links_with_full_path, string instead_of_drive_letter)
        {
            // Each string gets its own ANSI copy in unmanaged memory, which lives only until the
            // native call returns.
            sbyte* ansi_gpx = (sbyte*)Marshal.StringToHGlobalAnsi(gpx_file_path).ToPointer();
            sbyte* ansi_dir = (sbyte*)Marshal.StringToHGlobalAnsi(dst_directory).ToPointer();
            sbyte* ansi_letter = (sbyte*)Marshal.StringToHGlobalAnsi(instead_of_drive_letter).ToPointer();
            m_native_processor->CopyImages(ansi_gpx, ansi_dir, write_new_links_with_full_path, ansi_letter);
            Marshal.FreeHGlobal(new IntPtr(ansi_gpx));
            Marshal.FreeHGlobal(new IntPtr(ansi_dir));
            Marshal.FreeHGlobal(new IntPtr(ansi_letter));
        }

        public unsafe void StopCurrentProcess()
        {
            m_native_processor->StopCurrentProcess();
        }

        public unsafe ECopyingImagesState GetCopyingImagesState()
        {
            return (ECopyingImagesState)m_native_processor->GetCopyingImagesState();
        }

        public unsafe ECopyingImagesResult GetCopyingImagesResult()
        {
            return (ECopyingImagesResult)m_native_processor->GetCopyingImagesResult();
        }

        public unsafe Int32 GetQtyOfImagesToLoad()
        {
            return m_native_processor->GetQtyOfImagesToLoad();
        }

        public unsafe Int32 GetCurLoadedImagesQty()
        {
            return m_native_processor->GetCurLoadedImagesQty();
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
