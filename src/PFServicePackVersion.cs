using System;
using System.Reflection;
using System.Globalization;

namespace LanlaNex.Platform
{
	/// <summary>
	/// Represents the version of the Platform with servicepack and revisioning level.
 	///
 	/// Example representation : 3.2.SP2.346.A.2  where 
 	/// 3 refers to the major number
 	/// 2 refers to the minor number
 	/// SP2 refers to the servicepack release
 	/// 346 is the build number 
	/// A.2 means its the first hotfix (A) and second build cut for that fix.
	///
	/// Earlier parsing rule converted A.2 into 0.2 and B.3 into 1.3 and C.2 into 2.2... - so on.
	/// Improved parsing rule will convert A.2 into 1.2 and B.3 into 2.3 and C.2 into 3.2 - so on.
   	/// </summary>
	public class PFServicePackVersion
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PFServicePackVersion"/> class.
		/// </summary>
		public PFServicePackVersion()
		{
			this.version = new PFVersion();
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="PFServicePackVersion"/> class
        /// </summary>
        /// <param name="strVersion"></param>
        public PFServicePackVersion(string strVersion)
        {
            // This constructor leaves version unset until Parse succeeds, and Parse always uses
            // rule 2 because the rule cannot be set first.
            Parse(strVersion);
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="PFServicePackVersion"/> class.
		/// </summary>
		/// <param name="major">
		/// A <see cref="System.Int32"/>
		/// </param>
		/// <param name="minor">
		/// A <see cref="System.Int32"/>
		/// </param>
		/// <param name="splevel">
		/// A <see cref="System.Int32"/>
		/// </param>
		/// <param name="build">
		/// A <see cref="System.Int32"/>
		/// </param>
		/// <param name="hotfix">
		/// A <see cref="System.Int32"/>
		/// </param>
		/// <param name="hotfixbuild">
		/// A <see cref="System.Int32"/>
		/// </param>
		public PFServicePackVersion( int major, int minor, int splevel, int build, int hotfix, int hotfixbuild )
		{
			this.version = new PFVersion(major, minor, build, hotfix, hotfixbuild);
			this.servicePackLevel = splevel;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PFServicePackVersion"/> class.
		/// </summary>
		/// <param name="splevel">
		/// A <see cref="System.Int32"/>
		/// </param>
		/// <param name="version">
		/// A <see cref="Version"/>
		/// </param>
		public PFServicePackVersion( int splevel, System.Version version )
		{
			// The service pack level is kept separately because PFVersion carries no service pack.
			this.version = new PFVersion(version);
			this.servicePackLevel = splevel;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PFServicePackVersion"/> class.
		/// </summary>
		/// <param name="splevel">
		/// A <see cref="System.Int32"/>
		/// </param>
		/// <param name="version">
		/// A <see cref="PFVersion"/>
		/// </param>
		public PFServicePackVersion( int splevel, PFVersion version )
		{
			this.version = version;
			this.servicePackLevel = splevel;
		}

		public int Major
		{
			get { return this.version.Major; }
		}

		public int Minor
		{
			get { return this.version.Minor; }
		}

		public int ServicePack
		{
			get { return this.servicePackLevel; }
		}

		public int Build
		{
			get { return this.version.Build; }
		}

		public int HotFix
		{
			get { return this.version.HotFix; }
		}

		public int HotFixBuild
		{
			get { return this.version.HotFixBuild; }
		}

		/// <summary>
		/// Gets or sets the version of the revisioning parsing rule - 1 or 2.
		/// Default is 2, and recommended to use version 2 only.
		/// </summary>
		/// <value>
		/// 1 or 2
		/// </value>
		public int RevisioningRuleVersion
		{
			get { return revisioningRuleVersion; }
			set
			{
				// Changing the rule after parsing does not re-map the stored HotFix; it only
				// changes how ToString prints it.
				if(value != 1 && value != 2)
					throw new Exception("Supplied version must be 1 or 2");
				this.revisioningRuleVersion = value;
			 }
		}

		#region Object overrides

		public override bool Equals(object obj)
		{
			if( !(obj is PFServicePackVersion) ) { return false; }
			return this == (PFServicePackVersion) obj;
		}

		/// <summary>
		/// HotFixBuild is left out, which is allowed because equal values still hash alike. XOR
		/// also collides often, e.g. 1.2 and 2.1.
		/// </summary>
		public override int GetHashCode()
		{
			return( (version.Major   ) ^ 
					(version.Minor   ) ^
					(version.Build     ) ^
					(servicePackLevel  ) ^ 
					(version.HotFix    ));
		}

		public override string ToString()
		{
			string hfstr;
			// Rule 1 stores A as 0, so a hotfix always prints, even when none was parsed.
			// 3.2.SP2.346 prints as "3.2.SP2.346.A.0".
			if(this.IsVersion1ParsingRule)
			{
				hfstr = string.Format(CultureInfo.InvariantCulture, ".{0}.{1}", Convert.ToChar('A' + version.HotFix), version.HotFixBuild);
			}
			else if( version.HotFix >= 1)
			{
				hfstr = string.Format(CultureInfo.InvariantCulture, ".{0}.{1}", Convert.ToChar('A' + version.HotFix - 1), version.HotFixBuild);
			}
			else
			{
				hfstr = "";
			}

			return string.Format(
					CultureInfo.InvariantCulture,
					"{0}.{1}.SP{2}.{3}{4}",
					version.Major,
					version.Minor,
					servicePackLevel,
					version.Build,
					hfstr
				);
		}

		#endregion Object overrides

		#region Operators

		public static bool operator==(PFServicePackVersion c1, PFServicePackVersion c2)
		{
			// Two nulls are equal. The ordering operators below dereference their arguments and
			// throw on null.
			if( object.ReferenceEquals(c1, c2) ) { return true; }
			if( object.ReferenceEquals(c1, null) || object.ReferenceEquals(c2, null) ) { return false; }

			return (
				(c1.version.Major        == c2.version.Major         ) && 
				(c1.version.Minor        == c2.version.Minor         ) && 
				(c1.servicePackLevel       == c2.servicePackLevel        ) && 
				(c1.version.HotFix       == c2.version.HotFix        ) && 
				(c1.version.Build          == c2.version.Build           ) && 
				(c1.version.HotFixBuild  == c2.version.HotFixBuild   )   );
		}

		public static bool operator!=(PFServicePackVersion c1, PFServicePackVersion c2)
		{
			return! (c1 == c2);
		}

		public static bool operator>=(PFServicePackVersion c1, PFServicePackVersion c2)
		{
			// Relies on == for the equal case because > is strict.
			if( c1 == c2 || c1 > c2 ) { return true; }
			return false;
		}

		public static bool operator<=(PFServicePackVersion c1, PFServicePackVersion c2)
		{
			if( c1 == c2 || c1 < c2 ) { return true; }
			return false;
		}

		/// <summary>
		/// Compares major, minor, service pack, build, hotfix and then hotfix build in turn, e.g.
		/// 3.2.SP2.346.A.2 &gt; 3.2.SP2.346.A.1. The revisioning rule is not compared, so values
		/// parsed under different rules do not line up.
		/// </summary>
		public static bool operator>(PFServicePackVersion c1, PFServicePackVersion c2)
		{
			bool result = false;

			if( c1.version.Major > c2.version.Major ) {
				result = true;
			}
			if( c1.version.Major == c2.version.Major ) {
				if( c1.version.Minor > c2.version.Minor ) {
					result = true;
				}
				if( c1.version.Minor == c2.version.Minor ) {
					if( c1.servicePackLevel > c2.servicePackLevel ) {
						result = true;
					}
					if( c1.servicePackLevel == c2.servicePackLevel ) {
						if( c1.version.Build > c2.version.Build ) {
							result = true;
						}
						if( c1.version.Build == c2.version.Build ) {
							if( c1.version.HotFix > c2.version.HotFix ) {
								result = true;
							}
							if( c1.version.HotFix == c2.version.HotFix && c1.version.HotFixBuild > c2.version.HotFixBuild ) {
								result = true;
							}
						}
					}
				}
			}
			return result;
		}  
  
		public static bool operator<(PFServicePackVersion c1, PFServicePackVersion c2)
		{
			bool result = false;

			if(c1.Major < c2.Major) {
				result = true;
			}
			if(c1.Major == c2.Major) {
				if(c1.Minor < c2.Minor) {
					result = true;
				}
				if(c1.Minor == c2.Minor) {
					if(c1.ServicePack < c2.ServicePack) {
						result = true;
					}
					if(c1.ServicePack == c2.ServicePack) {
						if(c1.Build < c2.Build) {
							result = true;
						}
						if(c1.Build == c2.Build) {
							if(c1.HotFix < c2.HotFix) {
								result = true;
							}
							if(c1.HotFix == c2.HotFix && c1.HotFixBuild < c2.HotFixBuild) {
								result = true;
							}
						}
					}
				}
			}
			return result;
		}

		#endregion

		public void Parse(string strVersion)
		{
            // Upper-casing accepts "sp2" and "a" as written in lower case.
            strVersion = strVersion.ToUpperInvariant();
			try{
                string[] segments = strVersion.Split('.');
                int segmentCount = segments.Length;
                //major.minor.SPx.build
                if(segmentCount != 6 && segmentCount != 4)
                {
                    throw new Exception("Supplied version string is incorrect format");
                }
                if(segmentCount == 4)
                {
                    if(segments[0].Length < 1 || segments[1].Length < 1 || segments[2].Length < 1 || segments[3].Length < 1)
                    {
                        throw new Exception("Supplied version string is incorrect format");
                    }
                }
                //major.minor.SPx.build.HFbuild.build
                if(segmentCount == 6)
                {
                    if(segments[0].Length < 1 || segments[1].Length < 1 || segments[2].Length < 1 || segments[3].Length < 1 || segments[4].Length < 1 || segments[5].Length < 1)
                    {
                        throw new Exception("Supplied version string is incorrect format");
                    }
                }
                int major = Convert.ToInt32(segments[0], CultureInfo.InvariantCulture);
				int minor = Convert.ToInt32(segments[1], CultureInfo.InvariantCulture);

                // The "SP" prefix is optional: "SP2" and "2" both give 2.
                int spindex = segments[2].IndexOf("SP", StringComparison.Ordinal);
                //handle cases with or without SP being specified in the string
                if(spindex == 0)
                {
                    segments[2] = segments[2].Remove(0, 2);
                }
				servicePackLevel = Convert.ToInt32(segments[2], CultureInfo.InvariantCulture);

				int build = Convert.ToInt32(segments[3], CultureInfo.InvariantCulture);

				int hotFix = 0;
				int hotFixBuild = 0;
				if(segmentCount == 6)
				{
					// Only the first character of the hotfix segment is read, so "AB" parses the
					// same as "A".
					char ch = segments[4][0];
					if(ch >= 'A' && ch <= 'Z') {
						hotFix = (ch - 'A'); // A->0 , B->1 , C->2 ...
					}
					else {
						throw new Exception(string.Format(CultureInfo.InvariantCulture, "Invalid HF letter encountered: {0}", ch));
					}
					// Version 2 Rule: A->1, B->2, C->3.... - this is recommended.
					if(IsVersion2ParsingRule)
					{
						// Rule 2 makes A count 1, which leaves 0 free to mean "no hotfix". Under
						// rule 1, "A" and no hotfix both give 0.
						hotFix++;
					}
					hotFixBuild = Convert.ToInt32(segments[5], CultureInfo.InvariantCulture);
				}

				version = new PFVersion(major, minor, build, hotFix, hotFixBuild);
			}
			catch(Exception ex) {
				// Every failure, overflow and non-numeric segment included, is rethrown under one
				// message with the cause as inner exception.
				throw new Exception("Supplied version string is incorrect format", ex);
			}
		}

		#region "Private Fields"
		protected virtual bool IsVersion1ParsingRule
		{
			get {
				return this.revisioningRuleVersion == 1;
			}
		}

		protected virtual bool IsVersion2ParsingRule
		{
			get {
				return this.revisioningRuleVersion == 2;
			}
		}
		#endregion

		#region Helper methods
		/// <summary>
		/// Returns PFServicePackVersion for the specified assembly.
		/// </summary>
		/// <param name="assembly">
		/// A <see cref="Assembly"/>
		/// </param>
		/// <returns>
		/// A <see cref="PFServicePackVersion"/>
		/// </returns>
		public static PFServicePackVersion GetAssemblyVersion(Assembly assembly)
		{
			// Returns null when the assembly has no PFAssemblyVersionAttribute; callers must check
			// for it.
			object[] attrs = assembly.GetCustomAttributes( typeof(PFAssemblyVersionAttribute), false );
			if(attrs.Length == 0)
			{
				return null;
			}
			return ((PFAssemblyVersionAttribute) attrs[0]).Version;
		}

        public static PFServicePackVersion GetAssemblyVersion(AssemblyName assemblyname)
        {
            // Loads the assembly into the current AppDomain just to read its attribute, and it
            // cannot be unloaded afterwards.
            return PFServicePackVersion.GetAssemblyVersion(Assembly.Load(assemblyname));
        }
		#endregion

		#region accessors

		/// <summary>
		/// Gets the <see cref="PFVersion"/> for this <see cref="PFServicePackVersion"/>
		/// </summary>
		public PFVersion PFVersion
		{
			get { return this.version; }
		}

		public static int MaxMajor
		{
			get { return PFVersion.MaxMajor; }
		}

		public static int MaxMinor
		{
			get { return PFVersion.MaxMinor; }
		}

		public static int MaxHotFix
		{
			get { return PFVersion.MaxHotFix; }
		}

		public static int MaxHotFixBuild
		{
			get { return PFVersion.MaxHotFixBuild; }
		}

		/// <summary>
		/// Unlike the other limits this one is not taken from PFVersion, because PFVersion holds no
		/// service pack.
		/// </summary>
		public static int MaxServicePack
		{
			get { return Int32.MaxValue; }
		}

		public static int MaxBuild
		{
			get { return PFVersion.MaxBuild; }
		}
		#endregion

		#region Private Fields
		private PFVersion version;
		private int servicePackLevel;
		private int revisioningRuleVersion = 2;	// Default is version 2
		#endregion
	}
}
