// NOTE:  This file is machine generated;  DO NOT EDIT OR CHECK IN CHANGES
namespace LanlaNex.Platform.Web.Proxy.Exceptions
{
    using System;

	/// <summary>
	/// This class represents local exception messages in the LanlaNex.Platform.Web.Proxy.Exceptions namespace.
	/// 
	/// Use DeserializeString, SerializeString, and FormatString instead of accessing
	/// ResourceManager.GetString directly.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
	public class WebProxyExceptionMessages
    {
		private static System.Resources.ResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;

		internal WebProxyExceptionMessages()
		{
		}

		/// <summary>Message resource identifiers.</summary>
		public enum Strings
		{
			/// <summary>Resource identifier for AppServerAssemblyNotFound</summary>
			AppServerAssemblyNotFound,

			/// <summary>Resource identifier for CouldNotFindTypeForWse20Proxy</summary>
			CouldNotFindTypeForWse20Proxy,

			/// <summary>Resource identifier for CouldNotFindUseWse20Proxies</summary>
			CouldNotFindUseWse20Proxies,

			/// <summary>Resource identifier for InstanceNotImplementingInterface</summary>
			InstanceNotImplementingInterface,

		}

		/// <summary>Message resource manager.</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new System.Resources.ResourceManager("LanlaNex.Platform.Resources.WebProxyException", typeof(WebProxyException).Assembly);
				}

				return resourceMan;
			}
		}

		/// <summary>
		/// Gets or sets the culture used in resource lookup. If null, the debug assert localized text will be used.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public static System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		/// <summary>The formatted string of message identifier AppServerAssemblyNotFound.</summary>
		public static string AppServerAssemblyNotFound
		{
			get
			{
				return ResourceManager.GetString("AppServerAssemblyNotFound", resourceCulture);
			}
		}

		/// <summary>The formatted string of message identifier CouldNotFindTypeForWse20Proxy.</summary>
		public static string CouldNotFindTypeForWse20Proxy
		{
			get
			{
				return ResourceManager.GetString("CouldNotFindTypeForWse20Proxy", resourceCulture);
			}
		}

		/// <summary>The formatted string of message identifier CouldNotFindUseWse20Proxies.</summary>
		public static string CouldNotFindUseWse20Proxies
		{
			get
			{
				return ResourceManager.GetString("CouldNotFindUseWse20Proxies", resourceCulture);
			}
		}

		/// <summary>The formatted string of message identifier InstanceNotImplementingInterface.</summary>
		public static string InstanceNotImplementingInterface
		{
			get
			{
				return ResourceManager.GetString("InstanceNotImplementingInterface", resourceCulture);
			}
		}

		/// <summary>The formatted string of resource identifier CouldNotFindTypeForWse20Proxy.</summary>
		public static string CouldNotFindTypeForWse20ProxyFormat(object arg0)
		{
			return string.Format(resourceCulture, CouldNotFindTypeForWse20Proxy, arg0);
		}

		/// <summary>The formatted string of resource identifier InstanceNotImplementingInterface.</summary>
		public static string InstanceNotImplementingInterfaceFormat(object arg0, object arg1)
		{
			return string.Format(resourceCulture, InstanceNotImplementingInterface, arg0, arg1);
		}

		/// <summary>
		/// Returns the formatted message for specified resource and culture info.
		/// </summary>
		public static string DeserializeString(string resource, System.Globalization.CultureInfo culture)
		{
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(LanlaNex.Platform.I18N.ResourceString<Strings>));

			using (System.IO.StringReader reader = new System.IO.StringReader(resource))
			{
				LanlaNex.Platform.I18N.ResourceString<Strings> item = (LanlaNex.Platform.I18N.ResourceString<Strings>)serializer.Deserialize(reader);
				return FormatString(item.Item, culture, item.Arguments);
			}
		}

		/// <summary>
		/// Returns a formatted message for the specified resource and culture info
		/// </summary>
		public static string FormatString(Strings resource, System.Globalization.CultureInfo culture, params object[] args)
		{
			System.Globalization.CultureInfo originalCulture = resourceCulture;
			try
			{
                System.Diagnostics.Debug.Assert(resource != null);

				if (culture != null)
				{
					originalCulture = culture;
				}

				return System.String.Format(originalCulture, ResourceManager.GetString(((object)resource).ToString(), originalCulture), args);
			}
			catch (System.FormatException)
			{
				return ResourceManager.GetString(((object)resource).ToString(), originalCulture);
			}
			catch (System.Exception)
			{
				return System.String.Format(originalCulture, "Failed to load resource {0}", ((object)resource).ToString());
			}
		}

		/// <summary>
		/// Returns the serialized string for the specified resource id and arguments.
		/// </summary>
		public static string SerializeString(Strings resource, params object[] args)
		{
			LanlaNex.Platform.I18N.ResourceString<Strings> item = new LanlaNex.Platform.I18N.ResourceString<Strings>(resource, args); 
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(LanlaNex.Platform.I18N.ResourceString<Strings>));

			using (System.IO.StringWriter writer = new System.IO.StringWriter())
			{
				serializer.Serialize(writer, item);
				return writer.ToString();
			}
		}

	}

}
