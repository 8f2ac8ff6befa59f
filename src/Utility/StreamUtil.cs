/*
 * Static stream helpers; the private constructor prevents instances.
 */
using System.IO;

namespace LanlaNex.Platform.Utility
{
	/// <summary>
	/// Provides stream helper methods.
	/// </summary>
	public class StreamUtil
	{
		private StreamUtil()
		{
		}
      public static void Copy(Stream from, Stream to)
      {
         byte[] buf = new byte[65536*1];
         // Copies in 64 KB chunks until Read returns zero. Neither stream is rewound, flushed or
         // closed.
         while(true)
         {
            int count = from.Read(buf, 0, buf.Length);
            if (count <= 0) break;
            to.Write(buf, 0, count);
         }
      }

	}
}
