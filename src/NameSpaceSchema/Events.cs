/*
 * Holds the Events schema namespace strings. NameSpace, EventsSchema and GetNameSpace carry the
 * same value, and the manager namespaces add a segment before the version.
 */
using System.Xml.Schema;

namespace LanlaNex.Platform.NameSpaceSchema
{
	public class Events : SchemaTypeName
	{
		private const string Name = "/Events";
		public const string NSVersion = "/1.0";
		public const string NameSpace = "urn:www.lanlanex.com/Platform/Events/1.0";	
		
		public const string EventsSchema = "urn:www.lanlanex.com/Platform/Events/1.0";
		public const string EventsManagerNameSpace = "urn:www.lanlanex.com/Platform/Events/EventsManager/1.0";
		public const string EventsServiceManagerNameSpace = "urn:www.lanlanex.com/Platform/Events/EventsServiceManager/1.0";

		/// <summary>
		/// This is a static field rather than a const, so callers read its value at run time
		/// instead of having it compiled in.
		/// </summary>
		public static string GetNameSpace = "urn:www.lanlanex.com/Platform/Events/1.0";
	}
}
