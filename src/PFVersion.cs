using System;
using System.Diagnostics;
using System.Reflection;

namespace LanlaNex.Platform
{
	public class PFVersion
	{
		/// <summary>
		/// The low 8 bits of the assembly revision hold the hot fix build and the bits above hold
		/// the hot fix.
		/// </summary>
		private const int hotFixBuildBits = 8;									// number of bits used by hot fix build portion of MS assemlby revision
		private const int hotFixShift = hotFixBuildBits;						// number of bits to shift hot fix field
				
		private int major;
		private int minor;
		private int build;
		private int hotFix;
		private int hotFixBuild;
		
		public PFVersion()
		{			
		}

		public PFVersion(int major, int minor, int build, int hotfix, int hotfixbuild)
		{
			this.major = major;
			this.minor = minor;
			this.build = build;
			this.hotFix = hotfix;
			this.hotFixBuild = hotfixbuild;
		}

		public PFVersion(System.Version version)
		{
			major = version.Major;
			minor = version.Minor;
			build = version.Build;
			// Example: revision 0x0305 (773) splits into hot fix 3 and hot fix build 5.
			MSRevisionToHotFix(version.Revision, out hotFix, out hotFixBuild);
		}
		
		public int Major
		{
			get { return major; }
		}

		public int Minor
		{
			get { return minor; }
		}

		public int Build
		{
			get { return build; }
		}

		public int HotFix
		{
			get { return hotFix; }
		}

		public int HotFixBuild
		{
			get { return hotFixBuild; }
		}

		#region Comparison

		#region IEquatable<PFVersion> Members

		public override bool Equals(Object obj)
		{
			if (!(obj is PFVersion))
				return false;

			return (this == (PFVersion)obj);
		}

		#endregion

		#region IComparable Members

		public override int GetHashCode()
		{
			// Hot fix build is left out of the hash; versions differing only there still hash
			// equal, which keeps Equals consistent.
			return major ^ minor ^ build ^ hotFix;
		}
		#endregion

		#region == and != and <> ...

		//We use Referece comparison to be able to compare null values
		public static bool operator ==(PFVersion c1, PFVersion c2)
		{
			// Reference comparison first makes two nulls equal and avoids recursing into this
			// operator.
			if (Object.ReferenceEquals(c1, c2))
			{
				return true;
			}

			if (Object.ReferenceEquals(c1, null) || Object.ReferenceEquals(c2, null))
			{
				return false;
			}

			//Almost all comparisons will be on version
			return (c1.major == c2.major && c1.minor == c2.minor && c1.hotFix == c2.hotFix &&
				c1.build == c2.build && c1.hotFixBuild == c2.hotFixBuild);
		}

		public static bool operator !=(PFVersion c1, PFVersion c2)
		{
			return !(c1 == c2);
		}

		public static bool operator >=(PFVersion c1, PFVersion c2)
		{
			// Passing null to this or the <= operator throws, since < and > dereference both
			// operands.
			if (c1 == c2 || c1 > c2)
			{
				return true;
			}
			return false;
		}

		public static bool operator <=(PFVersion c1, PFVersion c2)
		{
			if (c1 == c2 || c1 < c2)
			{
				return true;
			}
			return false;
		}

		public static bool operator >(PFVersion c1, PFVersion c2)
		{
			bool ret = false;

			if (c1.major > c2.major)
				ret = true;

			if (c1.major == c2.major)
			{
				if (c1.minor > c2.minor)
					ret = true;

				if (c1.minor == c2.minor)
				{
                    if (c1.build > c2.build)
                        ret = true;

                    if (c1.build == c2.build)
                    {
                        if (c1.hotFix > c2.hotFix)
                            ret = true;

                        if (c1.hotFix == c2.hotFix)
                        {
                            if (c1.hotFixBuild > c2.hotFixBuild)
                                ret = true;
                        }
                    }
				}
			}


			return ret;
		}

		public static bool operator <(PFVersion c1, PFVersion c2)
		{
			bool ret = false;

			if (c1.Major < c2.Major)
				ret = true;

			if (c1.Major == c2.Major)
			{
				if (c1.Minor < c2.Minor)
					ret = true;

				if (c1.Minor == c2.Minor)
				{
                    if (c1.Build < c2.Build)
                        ret = true;

                    if (c1.Build == c2.Build)
                    {
                        if (c1.HotFix < c2.HotFix)
                            ret = true;

                        if (c1.HotFix == c2.HotFix)
                        {
                            if (c1.HotFixBuild < c2.HotFixBuild)
                                ret = true;
                        }
                    }
				}
			}


			return ret;
		}
		#endregion

		#endregion

		/// <summary>
		/// A version number has the form <PRE>x.y.z.r</PRE> where each part holds the following meaning:<BR>
		/// <PRE>x</PRE> Major release, changes are not binary compatible with previous release.  As such, all code and data must be modified for working with new release.<BR>
		/// <PRE>y</PRE> Minor release, changes are binary compatible with previous release, such as addition of new web services or new code libraries, etc.<BR>
		/// <PRE>z</PRE> Minor release build, when there are minor face-lifts to SP or for bug fixes there is a new build with same x.y version number<BR>
		/// <PRE>r</PRE> Later than 1.3.0.0, revision r is viewed as two fields instead of one. This is because bug fix level 255 maps to z.r initially.  When more than 255 bug fixes are
		/// release then the field r is redefined as 8 bits for the hot fix build and 8 bits for the hot fix level. The hot fix bits shifted and placed into hot fix field
		/// under controlled releases.
		/// </summary>
		public static PFVersion GetAssemblyVersionDisplayString(string filename)
		{			
			FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(filename);
			// ProductVersion must parse as a dotted version string, otherwise the Version
			// constructor throws.
			System.Version version = new System.Version(fileVersion.ProductVersion);
			return new PFVersion(version);
		}

		public static PFVersion GetAssemblyVersion(Assembly assembly)
		{
			return new PFVersion(assembly.GetName().Version);
		}

		public System.Version GetVersion()
		{
			int revision;
			// Throws when hot fix or hot fix build exceed 255, since each must fit its 8-bit half
			// of the revision.
			HotFixToMSRevision(hotFix, hotFixBuild, out revision);
			return new System.Version(major, minor, build, revision);
		}

		protected static void MSRevisionToHotFix(int revision, out int hotFix, out int hotFixBuild)
		{
			int revisionMask = 0xFF;

			// Shifting by 8 keeps every bit above the low byte, so a revision above 0xFFFF gives a
			// hot fix over 255.
			hotFix = revision >> hotFixShift;
			hotFixBuild = revision & revisionMask;
		}

		protected static void HotFixToMSRevision(int hotFix, int hotFixBuild, out int revision)
		{
			if (hotFix > MaxHotFix)
				throw new ArgumentOutOfRangeException("Hot fix is too large.");

			if (hotFixBuild > MaxHotFixBuild)
				throw new ArgumentOutOfRangeException("Hot fix build is too large.");
			
			// Example: hot fix 3 and hot fix build 5 give (3 << 8) | 5 = 773.
			revision = hotFix << hotFixShift;
			revision = revision | hotFixBuild;
		}

		public static int MaxMajor
		{	get { return 255; }	}

		public static int MaxMinor
		{ get { return 255; } }

		public static int MaxHotFix
		{	get { return (1 << hotFixBuildBits) - 1; } }

		public static int MaxHotFixBuild
		{ get { return 255; } }

		public static int MaxBuild
		{	get { return 65534; }	}
	}
}
