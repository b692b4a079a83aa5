using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;

namespace MapEngine
{
	public partial class RMPCreator
	{
		/// <summary>
		/// Draws the area once a level, 256 pixels wide at the first level and twice as wide at
		/// each next one, into the working folder, then packs the images and the unit's id into
		/// the RMP file (a zip). Cancel stops between levels and leaves no file.
		/// </summary>
		private static unsafe void CreateRMP()
		{
			TilesManager* tiles = TilesManager.Create(dataProvider);
			double x0 = Math.Min(WorldRect.x0, WorldRect.x1), x1 = Math.Max(WorldRect.x0, WorldRect.x1);
			double y0 = Math.Min(WorldRect.y0, WorldRect.y1), y1 = Math.Max(WorldRect.y0, WorldRect.y1);
			for (int level = minLevel; level <= maxLevel && !cancel; level++)
			{
				CoordinateSystemBase cs = new CoordinateSystemBase();
				cs.x = (x0 + x1) / 2;
				cs.y = (y0 + y1) / 2;
				cs.elevation = (x1 - x0) / 2 * 111320.0;
				int width = 256 << (level - minLevel);
				cs.SetScreenSize(width, Math.Max(1, (int)(width * (y1 - y0) / (x1 - x0))));
				using (Bitmap image = MapEngine2.RenderArea(tiles, &cs, null))
					image.Save(tempPath + "L" + level + ".png", ImageFormat.Png);
				number = 100.0 * (level - minLevel + 1) / (maxLevel - minLevel + 1);
				raise_ProgressChanged(number);
			}
			StandInHandle.Free(tiles);
			if (!cancel)
			{
				File.WriteAllText(tempPath + "unit.txt", unitID);
				File.Delete(outRMPFile);
				ZipFile.CreateFromDirectory(tempPath, outRMPFile);
			}
			Directory.Delete(tempPath, true);
		}
	}
}
