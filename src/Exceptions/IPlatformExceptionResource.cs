using System;
using System.Globalization;
using System.Xml.Serialization;

namespace LanlaNex.Platform.Exceptions
{
	/// <summary>
	/// Platform Exception Resource interface.   This exposes all attributes needed to
	/// create a natural language 'message' once in a catch block some place.
	/// </summary>
	public interface IPlatformExceptionResource
	{
		/// <summary>
		/// This is an id value that represents a full resource identifier as defined 
		/// by .NET's  System.Resources.IResourceReader.  For example, 
		/// "LanlaNex.EasiimInterface.SystemUtility.Exceptions.ChildResourceIDsNotLoadedException"
		/// </summary>
		string ResourceIdentifier { get; }

		/// <summary>
		/// A set of arguments to pass to the resource manager's format method when constructing
		/// an exception message.  Receiving practitions of exception manager must make sure their
		/// exception strings match the parameterization method.  This is safest by deploying
		/// exception message resource files by the same version of software installation bundle
		/// that deploys the recipient assembly.
		/// </summary>
		object[] ResourceArguments { get; }

		/// <summary>
		/// The format-free version of the exception message or empty string if already 
		/// formatted.
		/// </summary>
		string UnformattedParameterString { get; }

		/// <summary>
		/// Gets the Exception Message to show to the customer
		/// </summary>
		/// <param name="CultureInfo"></param>
		/// <returns></returns> 
		string GetFormattedMessage(CultureInfo CultureInfo);
	}
}
