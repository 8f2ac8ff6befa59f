using System;

namespace LanlaNex.Platform.NameSpaceSchema
	{
	/// <summary>
	/// Platform namespace containing schema information that is readonly to the public
	/// </summary>
	public class Platform : SchemaTypeName
		{
		/// <summary>
		/// Namespace of VerionedDocument element (value = /1.0)
		/// </summary>
		public const string NSVersion = "/1.0";
		/// <summary>
		/// Platform Namespace (value = urn:www.lanlanex.com/Platform/1.0)
		/// </summary>
		public const string NameSpace = "urn:www.lanlanex.com/Platform"+NSVersion;
		/// <summary>
		/// Platform namespace for key access (value = urn:www.lanlanex.com/Platform/Key/1.0)
		/// </summary>
		public const string KeyNameSpace = "urn:www.lanlanex.com/Platform/Key"+NSVersion;

		/// <summary>
		/// Return the platform name space for versioned documents.
		/// </summary>
		public static String GetNameSpace = NameSpace;
		}

	/// <summary>
	/// Connector namespace containing schema information that is readonly to the public
	/// </summary>
	public class Connections : SchemaTypeName
		{
		/// <summary>
		/// This private segment sits between the platform prefix and NSVersion, and callers see
		/// only the composed NameSpace. Editing it or NSVersion changes that URI, and because const
		/// values are copied into referencing assemblies at compile time, those assemblies keep the
		/// old value until rebuilt.
		/// </summary>
		private const string Name = "/Connections";
		/// <summary>
		/// Namespace of VerionedDocument element
		/// </summary>
		public const string NSVersion = "/1.0";
		/// <summary>
		/// Connector Namespace (value = urn:www.lanlanex.com/Platform/Connections/1.0)
		/// </summary>
		public const string NameSpace = "urn:www.lanlanex.com/Platform"+Name+NSVersion;

		/// <summary>
		/// Return connector name space.
		/// </summary>
		public static String GetNameSpace = NameSpace;
		}
	}
