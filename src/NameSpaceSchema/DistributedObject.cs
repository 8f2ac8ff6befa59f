using System;

namespace LanlaNex.Platform.NameSpaceSchema
{
	/// <summary>
	/// This class defines the namespace for the Platform DataObject/Qualification schema.
	/// </summary>
	public class Qualification : SchemaTypeName
	{
		private const String Name = "/Qualification";
		public const string NSVersion = "/1.0";
		/// <summary>
		/// A mutable static field with the same value as NameSpace; assigning it does not change
		/// the constant.
		/// </summary>
		public static string GetNameSpace = "urn:www.lanlanex.com/Platform/Qualification" + NSVersion;
		/// <summary>
		/// Constant namespace with the "/1.0" version suffix.
		/// </summary>
		public const string NameSpace = "urn:www.lanlanex.com/Platform/Qualification" + NSVersion;
	}
	/// <summary>
	/// This class defines the namespace for the LanlaNex.Platform/QualificationServer schemas.
	/// </summary>
	public class QualificationServer : SchemaTypeName
	{
		private const String Name = "/QualificationServer";
		public const string NSVersion = "/1.0";
		/// <summary>
		/// A mutable static copy of NameSpace; code reading the constant is unaffected by changes
		/// to it.
		/// </summary>
		public static string GetNameSpace = "urn:www.lanlanex.com/Platform/QualificationServer" + NSVersion;
		public const string NameSpace = "urn:www.lanlanex.com/Platform/QualificationServer" + NSVersion;
	}
}
