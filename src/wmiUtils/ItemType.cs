/*
 * Plain data holders and enums that describe WMI classes and objects, their properties, qualifiers
 * and methods. The parameter and qualifier lists are untyped ArrayLists.
 */
using System;
using System.Collections;

namespace LanlaNex.Platform.wmiUtils
{
	public struct PropertyInfo
	{
		public string  		Name;
		public string		Value;
		public string 		Origin;
		public string		Type;
		public bool			IsLocal;
		public bool			IsArray;
		/// <summary>
		/// This is an untyped ArrayList, so element types are not checked at compile time and
		/// readers must cast each entry.
		/// </summary>
		public ArrayList   	Qualifiers;
	}

	public struct QualifierInfo
	{
		public string  			Name;
		public string			Value;
		public bool 			PropagateToInstance;
		public bool				PropagateToSubClass;
		public bool				IsLocal;
		public bool				IsOverridable;
		public bool				IsAmended;
	}

	public struct MethodInfo
	{
		public string  		Name;
		public string 		Origin;
		public ArrayList	OutParameters;			// Qualified ArrayList of PropertyInfo
		public ArrayList	InParameters;			// Qualified ArrayList of PropertyInfo
		public ArrayList   	Qualifiers;				// Qualified ArrayList of QualifierInfo
	}

	/// <summary>
	/// Explicit values run from zero up to All at six, while the other enums here number implicitly
	/// from zero.
	/// </summary>
	public enum FillWithType
	{
		Properties = 0,
		SystemProperties = 1,
		Methods = 2,
		InParams = 3,
		OutParams = 4,
		Qualifiers = 5,
		All = 6
	}

	public enum ItemType
	{
		Property,
		SystemProperty,
		Method,
		Qualifier
	}

	public enum StatusType
	{
		Existing,
		Deleted,
		Created,
		Modified
	}

	public enum WMIObjectType
	{
		Unknwown,
		Class,
		Object
	}

	public enum DirectionType
	{
		InParam,
		OutParam
	}
}
