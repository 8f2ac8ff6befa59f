/*
 * Models one installation check that compares a property's found value with a configured value and
 * records the outcome as the text "Success" or "Failed". OnXmlReadTag fills the property, keyword,
 * value and message from element attributes. It turns the Compare keyword into an
 * InstallCheckCompare through a case-insensitive lookup built in the constructor. CalculateResults
 * then takes the found value and lookup status and sets Result. OnXmlWriteTag writes the settings,
 * the found value and Result back out as attributes.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Xml;


namespace LanlaNex.Platform.InstallationQualification
{
	#region Public Classes

	public class InstallLogicTest : InstallCheck
	{		
		private string m_Property;
		private string m_Compare;
		private string m_CompareValue;
		private string m_MessageString;
		private string m_Result;
		private InstallCheckCompare m_CompareTest;
		/// <summary>
		/// Stays BypassIf, the first enum value, unless the typed constructor or the setter changes
		/// it; this matters because NotEqualTo results depend on whether it is FailIf.
		/// </summary>
		private InstallCheckType m_CheckType;
		/// <summary>
		/// Maps each upper-cased keyword of installCheckCompareString to its InstallCheckCompare
		/// value, filled once per instance by the parameterless constructor.
		/// </summary>
		private Hashtable m_CompareKeywordLookup;

		public enum InstallCheckCompare
		{
			EqualTo,
			NotEqualTo,
			GreaterThan,
			LessThan,
			GreaterThanEqualTo,
			LessThanEqualTo,
			DoesNotExist,
			Exists
		}

		public enum InstallCheckType
		{
			BypassIf,
			FailIf,
			AbortIf,
			WarnIf
		}
		
		/// <summary>
		/// Keywords are indexed by enum ordinal, so their order must match InstallCheckCompare
		/// exactly: entry 2, ValueGreaterThan, maps to GreaterThan, the third member.
		/// </summary>
		public static string[] installCheckCompareString = { "ValueEqualTo", 
																 "ValueNotEqualTo", 
																 "ValueGreaterThan", 
																 "ValueLessThan", 
																 "ValueGreaterThanEqualTo", 
																 "ValueLessThanEqualTo", 
																 "DoesNotExist",
																 "Exists" };


		public InstallLogicTest() : base("InstallLogic")
		{
			m_Property = "";
			m_Compare = "";
			m_CompareValue = "";
			m_MessageString = "";
			m_Result = "";
			m_CompareTest = InstallCheckCompare.EqualTo;
			m_CompareKeywordLookup = new Hashtable();
			// Keys are upper-cased so lookups ignore case; Hashtable.Add throws on a duplicate
			// key, so two equal keywords in the array would make construction fail.
			m_CompareKeywordLookup.Add(installCheckCompareString[((int)InstallCheckCompare.EqualTo)].ToUpperInvariant(), InstallCheckCompare.EqualTo);
			m_CompareKeywordLookup.Add(installCheckCompareString[((int)InstallCheckCompare.NotEqualTo)].ToUpperInvariant(), InstallCheckCompare.NotEqualTo);
			m_CompareKeywordLookup.Add(installCheckCompareString[((int)InstallCheckCompare.GreaterThan)].ToUpperInvariant(), InstallCheckCompare.GreaterThan);
			m_CompareKeywordLookup.Add(installCheckCompareString[((int)InstallCheckCompare.LessThan)].ToUpperInvariant(), InstallCheckCompare.LessThan);
			m_CompareKeywordLookup.Add(installCheckCompareString[((int)InstallCheckCompare.GreaterThanEqualTo)].ToUpperInvariant(), InstallCheckCompare.GreaterThanEqualTo);
			m_CompareKeywordLookup.Add(installCheckCompareString[((int)InstallCheckCompare.LessThanEqualTo)].ToUpperInvariant(), InstallCheckCompare.LessThanEqualTo);
			m_CompareKeywordLookup.Add(installCheckCompareString[((int)InstallCheckCompare.DoesNotExist)].ToUpperInvariant(), InstallCheckCompare.DoesNotExist);
			m_CompareKeywordLookup.Add(installCheckCompareString[((int)InstallCheckCompare.Exists)].ToUpperInvariant(), InstallCheckCompare.Exists);
		}

		/// <summary>
		/// Chains to the parameterless constructor first so the lookup and defaults exist, then
		/// records the check type both as its name in type and as m_CheckType.
		/// </summary>
		public InstallLogicTest(InstallCheckType checkType) : this()
		{
			switch (checkType)
			{
				case InstallCheckType.BypassIf:
					this.type = "BypassIf";
					break;
				case InstallCheckType.AbortIf:
					this.type = "AbortIf";
					break;
				case InstallCheckType.FailIf:
					this.type = "FailIf";
					break;
				case InstallCheckType.WarnIf:
					this.type = "WarnIf";
					break;
			}
			m_CheckType = checkType;
		}


		#region Accessor Functions

		public string Property
		{
			get { return m_Property; }
			set { m_Property = value; }
		}

		public string Compare
		{
			get { return m_Compare; }
			set { m_Compare = value; }
		}

		public string CompareValue
		{
			get { return m_CompareValue; }
			set { m_CompareValue = value; }
		}

		public string MessageString
		{
			get { return m_MessageString; }
			set { m_MessageString = value; }
		}

		public InstallCheckType CheckType
		{
			get { return m_CheckType; }
			set { m_CheckType = value; }
		}

		public InstallCheckCompare CompareTest
		{
			get { return m_CompareTest; }
			set { m_CompareTest = value; }
		}

		public string Result
		{
			get { return m_Result; }
			set { m_Result = value; }
		}
		#endregion

        
		/// <summary>
		/// Compare is written from the raw m_Compare text, not from CompareTest, so changing
		/// CompareTest alone leaves the written keyword unchanged; the Status attribute carries
		/// Result.
		/// </summary>
		protected override void OnXmlWriteTag(XmlWriterEventArgs e)
		{
			base.OnXmlWriteTag(e);

			e.XmlWriter.WriteAttributeString("Property", this.Encode(m_Property));
			e.XmlWriter.WriteAttributeString("Compare", this.Encode(m_Compare));
			e.XmlWriter.WriteAttributeString("Value", this.Encode(m_CompareValue));
			e.XmlWriter.WriteAttributeString("MessageString", this.Encode(m_MessageString));
			e.XmlWriter.WriteAttributeString("ReturnedValue", this.Encode(this.ReturnedValue));
			e.XmlWriter.WriteAttributeString("Status", this.Encode(m_Result));
		}


		protected override void OnXmlReadTag(XmlElementEventArgs e)
		{
			base.OnXmlReadTag(e);

			// Each attribute is optional, and an absent one leaves its field at the previous
			// value.
			if (e.XmlElement.Attributes["Property"] != null)
				m_Property = this.Decode(e.XmlElement.Attributes["Property"].InnerText);

			if (e.XmlElement.Attributes["Compare"] != null)
			{
				m_Compare = this.Decode(e.XmlElement.Attributes["Compare"].InnerText);
				// An unrecognized keyword keeps m_Compare as read but leaves m_CompareTest
				// unchanged, EqualTo by default; "valuegreaterthan" matches and selects
				// GreaterThan.
				if (m_CompareKeywordLookup.Contains(m_Compare.ToUpperInvariant()))
					m_CompareTest = (InstallCheckCompare)m_CompareKeywordLookup[m_Compare.ToUpperInvariant()];
			}

			if (e.XmlElement.Attributes["Value"] != null)
				m_CompareValue = this.Decode(e.XmlElement.Attributes["Value"].InnerText);

			if (e.XmlElement.Attributes["MessageString"] != null)
				m_MessageString = this.Decode(e.XmlElement.Attributes["MessageString"].InnerText);

			if (e.XmlElement.Attributes["Status"] != null)
				m_Result = this.Decode(e.XmlElement.Attributes["Status"].InnerText);
		}


		/// <summary>
		/// Records the found value and status, then sets Result. A Failed status wins over any
		/// comparison. Otherwise Exists and DoesNotExist are decided by whether the value is
		/// non-empty, and every other case falls through to a numeric, version or text comparison.
		/// </summary>
		public void CalculateResults(string sTestValue, InstallCheckStatus eCheckStatus)
		{
			// Both are recorded before any early return, so OnXmlWriteTag emits the found value
			// whichever branch decides Result.
			this.ReturnedValue = sTestValue;
			this.Status = eCheckStatus;
			
			
			// This also covers DoesNotExist, so a failed lookup reports Failed even though no
			// value was found.
			if (eCheckStatus == InstallCheckStatus.Failed)
			{
				m_Result = "Failed";
				return;	
			}
			
			if (CompareTest == InstallCheckCompare.Exists)
			{
				// Null and the empty string count as absent, while a single space counts as
				// present.
				m_Result = ((sTestValue != null) && (sTestValue.Length > 0)) ? "Success" : "Failed";
				return;
			}
			
			if (CompareTest == InstallCheckCompare.DoesNotExist)
			{
				m_Result = ((sTestValue != null) && (sTestValue.Length > 0)) ? "Failed" : "Success";
				return;	
			}

			// Two whole numbers, such as OS major versions, compare as numbers, and two dotted
			// versions, such as "10.0.19041" and "6.1", compare as versions. Any other values
			// compare ordinally, ignoring case, and a null ReturnedValue sorts before any string.
			// Math.Sign reduces the result to -1, 0 or 1 so the switch can cover every outcome.
			long returnedNumber, compareNumber;
			System.Version returnedVersion, compareVersion;
			int compareResult;
			// Numbers are tried first because text order would misrank them: "10" against "9"
			// gives 1 here but -1 ordinally. Version comparison counts a missing part as smaller,
			// so "6.1" against "6.1.0" gives -1.
			if (long.TryParse(this.ReturnedValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out returnedNumber) &&
				long.TryParse(this.CompareValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out compareNumber))
				compareResult = Math.Sign(returnedNumber.CompareTo(compareNumber));
			else if (System.Version.TryParse(this.ReturnedValue, out returnedVersion) && System.Version.TryParse(this.CompareValue, out compareVersion))
				compareResult = Math.Sign(returnedVersion.CompareTo(compareVersion));
			else
				compareResult = Math.Sign(string.Compare(this.ReturnedValue, this.CompareValue, StringComparison.OrdinalIgnoreCase));

			switch (compareResult)
			{
				case 0:
					// NotEqualTo counts as success for a FailIf check only when the values are
					// equal, and for the other checks only when they differ.
					if (CompareTest == InstallCheckCompare.EqualTo ||
						CompareTest == InstallCheckCompare.GreaterThanEqualTo ||
						CompareTest == InstallCheckCompare.LessThanEqualTo)
						m_Result = "Success";
					else if (CompareTest == InstallCheckCompare.NotEqualTo &&
						CheckType == InstallCheckType.FailIf)
						m_Result = "Success";
					else
						m_Result = "Failed";
					return;

				// The returned value is above the compared one: with 10 against 9, GreaterThan
				// succeeds while LessThan or EqualTo fails.
				case 1:
					if (CompareTest == InstallCheckCompare.GreaterThanEqualTo ||
						CompareTest == InstallCheckCompare.GreaterThan ||
						(CompareTest == InstallCheckCompare.NotEqualTo && CheckType != InstallCheckType.FailIf))
						m_Result = "Success";
					else
						m_Result = "Failed";
					return;

				// The returned value is below the compared one: "abc" against "ABD" parses as
				// neither number nor version, falls to text order, gives -1 and makes LessThan
				// succeed.
				case -1:
					if (CompareTest == InstallCheckCompare.LessThanEqualTo ||
						CompareTest == InstallCheckCompare.LessThan ||
						(CompareTest == InstallCheckCompare.NotEqualTo && CheckType != InstallCheckType.FailIf))
						m_Result = "Success";
					else
						m_Result = "Failed";
					return;
			}

		}
	}

	#endregion
}
