namespace LanlaNex.Platform.Storage
{
	/// <summary>
	/// Mode for escaping the characters in a string passed to <see cref="IStringEscapeProcessor.EscapeString"/>.
	/// </summary>
	/// <remarks>
	/// The storage mode is for escaping strings before storing them in the .bel file.  The retrieval mode is
	/// the inverse, escaping the characters in the .bel file for retrieval in native format.  
	///
	/// 
	/// <para>
	/// XPath mode is for accessing attributes using options in the system utilities node storage library, an xmlDataLib
	/// package used by SummaryGPS separately called <em>easiim nodes</em>.  A sample XPath request of SummaryGPS 
	/// is <c>workspaceAttachNode.SelectSingleNode("screens/screen[@name='" + stringToEscape + "']")</c>.
	/// In XPath, you cannot use a single quote or double quote character once you specify a string unless you
	/// use specific concatenation functions that are not available in the .NET API.  Thus, it is necessary to escape
	/// the values of those string when used in XPath.
	/// </para>
    /// 
    /// <para>
    /// XPath object model mode is for extracting values from a node.
    /// </para>
	/// 
	/// <para>
	/// The default .bel-yes-to-.xml-file mode is for <c>FromXml()</c> methods that store data from an XML element object.  
    /// This string is available from Element.InnerText when literal element content (i.e., without any escaping)
    /// describes the mode for handing literal (i.e., presumed non-escaped strings) that are to be 
    /// stored as xml element content in SummaryGPS. 
	/// </para>
	/// </remarks>
	public enum EscapeMode
	{
		/// <summary>
		/// Values are explicit; Storage is 0 and so the default value, escaping strings before they
		/// are written to the .bel file.
		/// </summary>
		Storage = 0,
		/// <summary>
		/// Retrieval is the inverse of Storage; the two should round-trip.
		/// </summary>
		Retrieval = 1,
		XPathAttributeName = 2,
		/// <summary>
		/// The remarks say this mode does nothing, since XmlElement already handles escaping;
		/// escaping again here would double-escape InnerText.
		/// </summary>
		FromXmlInnerText = 3
	}

	/// <summary>
	/// Provides a method for escaping a string to conform to some programming language's convention.  In particular, to escape the
	/// characters in a schema name, column name, or data value so its string is parameterizable in some programming language.
	/// </summary>
	/// <remarks>
	/// The main idea is that some access API (XPath in particular for our immediate purpose) requires certain characters to not
	/// be used.  Since we currently like putting single and double quotes in names, we need to escape these characters to use 
	/// them in XPath.
	/// 
	/// The default .bel-yes-to-.xml-file mode for string escaping does nothing because .net's XML transformation classes and XmlElement
	/// object models already perform string escaping or are capable of viewing non-escaped data (which would be characters still present
	/// in non-encoded form.
	/// </remarks>
	public interface IStringEscapeProcessor
	{
		/// <summary>
		/// Escapes the characters in the string for accessing the string in its target medium.
		/// </summary>
		/// <returns>A string with its characters escaped (or as otherwise defined by the underlying implementation</returns>
		string EscapeString(string stringToEscape, EscapeMode escapeMode);

		/// <summary>
		/// Escapes the characters in the string specified for accessing the string in its target medium.
		/// </summary>
		/// <returns>A string with its specified characters escaped (or as otherwise defined by the underlying implementation)</returns>
		string EscapeString(string stringToEscape, char[] charsToEscape, EscapeMode escapeMode);
	}
}
