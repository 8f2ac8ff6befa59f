/*
 * Builds Hashtable lookups. The reflective overload keys each item by a named property or field,
 * the string-array overload maps each string to itself, and the IEnumerable overload maps each
 * object to itself. The first two skip null input and keep the first item for a repeated key. The
 * last throws on null input or a duplicate, because it calls Hashtable.Add without a Contains
 * check.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Configuration.Install;
using LanlaNex.Platform.Diagnostics;
using LanlaNex.Platform;

namespace LanlaNex.Platform.Utility
{
	/// <summary>
	/// This class enables the construction of lookup hashtables.
	/// </summary>
	public class LookupBuilder
	{
		public static Hashtable Build(IEnumerable search, string memberName)
		{
			return Build( search, null, memberName );
		}
		
		public static Hashtable Build(IEnumerable search, Type itemType, string memberName)
		{
			Hashtable dictionary = new Hashtable();
		    
		    if ( search != null )
		    {
		    
				foreach(object o in search)
				{
					// With no itemType, each item's own runtime type is searched, so mixed item
					// types can still share one member name.
					Type type = (itemType == null) ? o.GetType() : itemType;
					// Only the first matching member is used. An unknown name gives an empty array
					// and throws here. Anything that is not a property is read as a field.
					MemberInfo memInfo = type.GetMember(memberName)[0];
					object key = null;
					
					if (memInfo.MemberType == MemberTypes.Property)
					{
						PropertyInfo propInfo = type.GetProperty(memberName);
						key = propInfo.GetValue( o, null );
					}
					else
					{
						FieldInfo fieldInfo = type.GetField(memberName);
						key = fieldInfo.GetValue( o );
					}
					// A repeated key keeps the earlier item. A null key throws, since Hashtable
					// rejects null keys.
					if (! dictionary.Contains(key))
					    dictionary.Add( key, o );
				}
			}
			
			return dictionary;
		}

		public static Hashtable Build(string[] search)
		{
			Hashtable dictionary = new Hashtable();
			
			if ( search != null )
			{
				
				foreach(string item in search)
				{
					if (! dictionary.Contains( item ) )
					    dictionary.Add( item, item );
				}
			}
			
			return dictionary;
		}
		
		public static Hashtable Build(IEnumerable search)
		{
			Hashtable dictionary = new Hashtable();
			
			foreach(object o in search)
			{
				dictionary.Add( o, o );
			}
			
			return dictionary;
		}
	}
}
