using System.Globalization;
using System.Linq;

namespace LanlaNex.Platform.Utility
{
    /// <summary>
    /// Parses text such as "0AFF" into the bytes 0x0A and 0xFF.
    /// </summary>
    public class HexEncoding
    {
        public HexEncoding()
        {
            //default constructor
        }

        /// <summary>
        /// Converts hex encoded string 
        /// </summary>
        public static byte[] ToByteArray(string hexEncodedString)
        {
            // Calculate number of bytes needed to store number  
            int numBytes = hexEncodedString.Length / 2;
            // An odd length drops the last character: "ABC" gives one byte.
            byte[] bytes = new byte[numBytes];

            for (int index = 0; index < numBytes; index++)
            {  // Parse out current byte value from hex string 
                string byteString = hexEncodedString.Substring(index * 2, 2);
                // Throws FormatException on any pair that is not hex; a null string throws before
                // this.
                bytes[index] = byte.Parse(
                    byteString,
                    NumberStyles.HexNumber,
                    CultureInfo.InvariantCulture);
            }

            return bytes;
        }
    }
}
