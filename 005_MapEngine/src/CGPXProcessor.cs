using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;
using MapEngine;
using Microsoft.VisualC;

/// <summary>
/// The engine's GPX processor, in the block that GPXProcessingWrapper allocates: copies the
/// local images that the links of a GPX file name into a folder and points the links at the
/// copies.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct CGPXProcessor
{
    private int state;
    private int result;
    private int qtyToLoad;
    private int curLoaded;
    private int stopRequested;
    private static readonly string[] imageExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };

    public unsafe CGPXProcessor* Construct()
    {
        this = default(CGPXProcessor);
        fixed (CGPXProcessor* self = &this)
            return self;
    }

    /// <summary>
    /// A new link is the copy's full path, its drive letter replaced by instead_of_drive_letter
    /// when that is given, or else the copy's name alone, for a GPX file beside its images.
    /// The GPX file is written back with the new links.
    /// </summary>
    public unsafe void CopyImages(sbyte* gpx_file_path, sbyte* dst_directory, bool write_new_links_with_full_path, sbyte* instead_of_drive_letter)
    {
        string gpxPath = Path.GetFullPath(Marshal.PtrToStringAnsi((IntPtr)gpx_file_path));
        string directory = Marshal.PtrToStringAnsi((IntPtr)dst_directory);
        string drive = Marshal.PtrToStringAnsi((IntPtr)instead_of_drive_letter);
        state = (int)ECopyingImagesState.ECIS_IN_PROGRESS;
        result = (int)ECopyingImagesResult.ECIR_OK;
        qtyToLoad = curLoaded = stopRequested = 0;
        try
        {
            Uri gpxUri = new Uri(gpxPath);
            XmlDocument gpx = new XmlDocument();
            gpx.Load(gpxPath);
            List<XmlAttribute> links = new List<XmlAttribute>();
            foreach (XmlElement link in gpx.GetElementsByTagName("link", "*"))
            {
                Uri href = new Uri(gpxUri, link.GetAttribute("href"));
                if (href.IsFile && Array.IndexOf(imageExtensions, Path.GetExtension(href.LocalPath).ToLowerInvariant()) >= 0)
                    links.Add(link.GetAttributeNode("href"));
            }
            qtyToLoad = links.Count;
            Directory.CreateDirectory(directory);
            foreach (XmlAttribute href in links)
            {
                if (Volatile.Read(ref stopRequested) != 0)
                {
                    result = (int)ECopyingImagesResult.ECIR_STOPPED;
                    break;
                }
                string image = new Uri(gpxUri, href.Value).LocalPath;
                string copy = Path.Combine(Path.GetFullPath(directory), Path.GetFileName(image));
                try
                {
                    if (image != copy)
                        File.Copy(image, copy, true);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    result = (int)ECopyingImagesResult.ECIR_NOT_ALL_COPIED;
                    continue;
                }
                if (!write_new_links_with_full_path)
                    copy = Path.GetFileName(copy);
                else if (!string.IsNullOrEmpty(drive) && copy.Length > 1 && copy[1] == ':')
                    copy = drive + copy.Substring(2);
                href.Value = copy;
                curLoaded++;
            }
            gpx.Save(gpxPath);
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is XmlException || e is UriFormatException)
        {
            result = (int)ECopyingImagesResult.ECIR_GPX_ERROR;
        }
        state = (int)ECopyingImagesState.ECIS_FINISHED;
    }

    /// <summary>
    /// Makes a copy running on another thread stop before its next image.
    /// </summary>
    public void StopCurrentProcess()
    {
        Volatile.Write(ref stopRequested, 1);
    }

    public int GetCopyingImagesState()
    {
        return state;
    }

    public int GetCopyingImagesResult()
    {
        return result;
    }

    public int GetQtyOfImagesToLoad()
    {
        return qtyToLoad;
    }

    public int GetCurLoadedImagesQty()
    {
        return curLoaded;
    }
}
