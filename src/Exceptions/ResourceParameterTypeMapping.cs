using System;
using System.Globalization;

namespace LanlaNex.Platform.Exceptions
{
	/// <summary>
	/// Carries a resource argument as its type name and its value in text, so that a web service
	/// client can rebuild it without the original type.
	/// </summary>
	public class ResourceParameterTypeMapping
	{
		private string parameterType;
		private string parameterValue;

		public ResourceParameterTypeMapping(object value)
		{
			if (value != null)
			{
				parameterType = value.GetType().FullName;
				parameterValue = Convert.ToString(value, CultureInfo.InvariantCulture);
			}
		}

		public ResourceParameterTypeMapping(string type, string value)
		{
			parameterType = type;
			parameterValue = value;
		}

		public string ParameterType
		{
			get { return parameterType; }
		}

		public string ParameterValue
		{
			get { return parameterValue; }
		}
	}
}
