namespace LanlaNex.Platform.Utility
{
	using System;

	/// <summary>
	/// This validator provides simple validation for method parameters.
	/// </summary>
	public class ParameterValidator
	{
		/// <summary>
		/// Some special characters that need to be escaped when constructing xpath queries.
		/// </summary>
		static char[] XPathChars = { '@', '=', '\'', '"', '/', '\\', '(', ')', '[', ']', '*', ',' };

		/// <summary>
		/// Prevent instance creation.
		/// </summary>
		protected ParameterValidator()
		{
		}

		/// <summary>
		/// Validate a boolean expression.
		/// </summary>
		/// <param name="expression">boolean expression, like (ptr == null).</param>
		/// <returns>The validated expression, or ParameterValidationException if the expression is false.</returns>
		public static bool Verify(bool expression)
		{
			// Returns only when the expression is true, so the returned value is always true. This
			// lets callers use the check inline.
			if (!expression)
			{
				throw new ParameterValidationException(ParameterValidationExceptionMessages.Strings.InvalidParameter);
			}

			return expression;
		}

		/// <summary>
		/// Validate a parameter.
		/// </summary>
		/// <param name="o">Generic object parameter.</param>
		/// <returns>The validated object, or ParameterValidationException if the object is null.</returns>
		public static object VerifyNonNull(object o)
		{
			if (o == null)
			{
				throw new ParameterValidationException(ParameterValidationExceptionMessages.Strings.InvalidParameter);
			}

			return o;
		}

		/// <summary>
		/// Validate a parameter.
		/// </summary>
		/// <param name="type">Expected type of the generic object parameter, o.</param>
		/// <param name="o">Generic object parameter.</param>
		/// <returns>The validated object, or ParameterValidationException if the object is not of the specified type.</returns>
		public static object VerifyType(Type type, object o)
		{
			// IsInstanceOfType is false for null, so a null o throws here as well as a wrong type.
			// Instances of derived types pass.
			if (!type.IsInstanceOfType(o))
			{
				throw new ParameterValidationException(ParameterValidationExceptionMessages.Strings.InvalidParameter);
			}

			return o;
		}

		/// <summary>
		/// Validate a string parameter but check special characters that need to be escaped when contructing xpath queries.
		/// </summary>
		/// <param name="s">string parameter</param>
		/// <returns>The validated string, or ParameterValidationException if the string is null or empty or contains special xpath characters.</returns>
		/// <remarks>String cannot be null or empty, and should not contain '@','=','\'', '"', '/', '\\', ',', square or rounded brackets and stars.</remarks>
		public static string VerifyXPathString(string s)
		{
			// Rejects null, empty, and any string holding one of XPathChars. The string is meant
			// to be placed inside an XPath query, where quotes, brackets, slashes or '@' would
			// change the query's structure. For example, "name" passes and "a'b" throws.
			if (String.IsNullOrEmpty(s) || s.IndexOfAny(XPathChars)>-1)
			{
				throw new ParameterValidationException(ParameterValidationExceptionMessages.Strings.InvalidParameter);
			}

			return s;
		}

		/// <summary>
		/// Validate a string parameter.
		/// </summary>
		/// <param name="s">string parameter</param>
		/// <returns>The validated string, or ParameterValidationException if the string is null or empty.</returns>
		public static string VerifyString(string s)
		{
			// Only null and zero length are rejected. A whitespace-only string passes.
			if ((s == null) || (s.Length == 0))
			{
				throw new ParameterValidationException(ParameterValidationExceptionMessages.Strings.InvalidParameter);
			}

			return s;
		}
	}
}
