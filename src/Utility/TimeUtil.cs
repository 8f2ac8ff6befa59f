/*
 * Converts DateTime values to and from text with the invariant culture, so the result does not
 * depend on the thread's culture. It also picks the later or earlier of two times.
 */
using System;
using System.Globalization;

namespace LanlaNex.Platform.Utility
{
    public class TimeUtil
    {
        /// <summary>
        /// Six fractional-second digits followed by a colon-separated offset such as +02:00.
        /// </summary>
        public static readonly string SerializationFormat = "yyyy-MM-ddTHH:mm:ss.ffffffzzz";
        
        public static string Serialize(DateTime time)
        {
            return time.ToString(SerializationFormat, CultureInfo.InvariantCulture);
        }

        public static string Serialize(DateTime time, string format)
        {
            return time.ToString(format, CultureInfo.InvariantCulture);
        }
        
        public static DateTime Deserialize(string serializedTime)
        {
            ParameterValidator.VerifyNonNull(serializedTime);
            
            // Parse accepts many layouts, including SerializationFormat output. A text carrying an
            // offset is converted to local time.
            return DateTime.Parse(serializedTime, CultureInfo.InvariantCulture);
        }

        public static DateTime Deserialize(string serializedTime, string format)
        {
            ParameterValidator.VerifyNonNull(serializedTime);
            
            // The text must match the format exactly.
            return DateTime.ParseExact(serializedTime, format, CultureInfo.InvariantCulture);
        }  

        public static DateTime Max(DateTime first, DateTime second)
        {
            // Comparison uses ticks only and ignores Kind. On a tie, first is returned.
            return ((first >= second) ? first : second);
        }


        public static DateTime Min(DateTime first, DateTime second)
        {
            return ((first <= second) ? first : second);
        }

        private TimeUtil()
        {
        }
    }
}
