namespace LanlaNex.Platform.Utility
{
	using System;
	using System.Collections;
	using System.Text;

	/// <summary>
	/// Provider for comma separated list
	/// </summary>
	public class CommaSeparatedListFormatter: IFormatProvider, ICustomFormatter
	{
		#region IFormatProvider Members

		/// <summary>
		/// Get Format method which takes in an object type and returns 
		/// the appropriate ICustomFormatter interface.  If the specified
		/// arguement type is not found the default formatting class should 
		/// be used. This class is called through the Format method of string
		/// and not explicitly.
		/// </summary>
		/// <param name="service">The desired type of format (ex ICustomFormatter)</param>
		/// <returns>The correct object interface</returns>
		public Object GetFormat(Type service)
		{
			// Only ICustomFormatter requests get this object; returning null for anything else
			// lets String.Format fall back to its default formatting.
			if(service == typeof(ICustomFormatter))
			{
				return this;
			}
			else
			{
				return null;
			}
		}		

		#endregion

		#region ICustomFormatter Members
		
		/// <summary>
		/// This is the Format member of the ICustomFormatter returned from
		/// GetFormat. This parses the arguement object to construct the
		/// correct format string.
		/// </summary>
		/// <param name="format">The object request format</param>
		/// <param name="arg">The value to format.</param>
		/// <param name="provider">The format provider passed to formattable values.</param>
		/// <returns>The formatted string.</returns>
		public string Format(string format, object arg, System.IFormatProvider provider)
		{
			// Strings are IEnumerable too, so they are excluded here and formatted as a whole
			// rather than split into their characters.
			if(arg is IEnumerable && !(arg is string))
			{
				IEnumerable enums = (IEnumerable)arg;
				StringBuilder ret = new StringBuilder();
					
				// A null element throws here because o.ToString() is called on it.
				foreach(object o in enums)
				{
					// Add the string value with a comma between values
					ret.Append(o.ToString());
					ret.Append(", ");
				}
					
				// Remove the last comma
				if(ret.Length >= 2)
					ret.Length = ret.Length - 2;

				return ret.ToString();
			}
			else if(arg is IFormattable)
			{
				// This is a crude standin for the above since the common strings.format doesnt
				// pass the format from enumerable Type
				// Where we pass IFormattable:  Custom formating should be tailored to be readible
				// not parsable.  If the client needs parsable text it should be customerFormated
				// and returned as a string
				
				IFormattable formattable = (IFormattable)arg;
				// The item's format specifier is applied to scalar values only; list elements
				// above are formatted with plain ToString.
				return formattable.ToString(format,provider);
			}

			// Null arguments format as an empty string rather than throwing.
			if(arg != null)
				return arg.ToString();
			else
				return String.Empty;
		}

		#endregion
	}
}
