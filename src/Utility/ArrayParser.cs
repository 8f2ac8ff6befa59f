namespace LanlaNex.Platform.Utility
{
	/// <summary>
	/// A utility class to put an array text into the array. 
	/// Currently it only puts string and integer. 
	/// </summary>
	public class ArrayParser
	{
		// Put the csv format text into an array
		/// <summary>
		/// Put a csv format text into an array
		/// </summary>
		/// <param name="text">
		/// A text in csv format which contains array of integers
		/// </param>
		/// <returns> 
		/// Return an array of integers 
		/// </returns>
		public static int[] ParseInt32(string text)
		{
			// Null and empty both give an empty array rather than one empty member.
			if (text == null || text == string.Empty)
			{
				return new int[0];
			}
			else
			{
				string[] texts = text.Split(',');
				// text is never empty here, so this always equals texts.Length.
				int numberOfArrayMembers = (text == string.Empty) ? 0 : texts.Length;
				int[] values = new int[numberOfArrayMembers];
				for (int i = 0; i < texts.Length; i++)
				{
					// Members are not trimmed for the Split; Convert.ToInt32 accepts surrounding
					// white space but throws on an empty member such as in "1,,2".
					values[i] = System.Convert.ToInt32(texts[i], System.Globalization.CultureInfo.InvariantCulture);
				}
				return values;
			}
		}
		
		// Put the csv format text into an array
		/// <summary>
		/// Put a csv format text into an array
		/// </summary>
		/// <param name="text">
		/// A text in csv format which contains array of strings
		/// </param>
		/// <returns> 
		/// Return an array of strings
		/// </returns>
		public static string[] ParseString(string text)
		{
			if (text == null || text == string.Empty)
			{
				return new string[0];
			}
			else
			{
				// Empty members are kept: "a,,b" gives three strings with an empty one in the
				// middle, and no white space is trimmed.
				string[] texts = text.Split(',');

				int numberOfArrayMembers = (text == string.Empty) ? 0 : texts.Length;
				string[] values = new string[numberOfArrayMembers];
				for (int i = 0; i < texts.Length; i++)
				{
					values[i] = texts[i];
				}
				return values;
			}
		}

        public ArrayParser()
        {
        }
	}
}
