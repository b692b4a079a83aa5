/*
 * Pairs a Stream with a file type string. Both public fields start null.
 */
using System.IO;

namespace MapEngine
{
	public class MultimediaStream
	{
		public string file_type;
		public Stream stream;

		public MultimediaStream(){}
	}
}
