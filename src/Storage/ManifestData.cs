namespace LanlaNex.Platform.Storage
{
	using System.Xml.Serialization;
	using LanlaNex.Platform.Utility;

	/// <summary>
	/// Represents an object containing the status of a concurrent update and information about the concurrent update operations.
	/// </summary>
	[XmlRoot("ConcurentUpdateResult", Namespace = "urn:www.lanlanex.com/Platform/Storage/Concurrency/1.0", IsNullable = false)]
	[XmlType("ConcurentUpdateResult", Namespace = "urn:www.lanlanex.com/Platform/Storage/Concurrency/1.0")]
	public class ConcurrentUpdateResult
	{
		/// <summary>
		/// The XmlSerializer needs the public parameterless constructor and the read-write
		/// properties below. Element and type names come from XmlRoot and XmlType, not from the
		/// class name.
		/// </summary>
		ConcurrencyCheckStatusType status;
		ModificationInfo modificationInfo;

		/// <summary>
		/// Parameterless constructor
		/// </summary>
		public ConcurrentUpdateResult(){}
		/// <summary>
		/// Overloaded constructor that takes the status and the modfication info.
		/// </summary>
		/// <param name="status"></param>
		/// <param name="modificationInfo"></param>
		public ConcurrentUpdateResult(ConcurrencyCheckStatusType status, ModificationInfo modificationInfo)
		{
			this.status=status;
			// The reference is stored as passed, so the caller and this result share the same
			// ModificationInfo object.
			this.modificationInfo = modificationInfo;
		}
		/// <summary>
		/// Gets or sets the status of the concurrent update operation
		/// </summary>
		public ConcurrencyCheckStatusType Status
		{
			get{ return status;}
			set{ status = value;}
		}
		/// <summary>
		/// Gets or sets the modification info containing the information concerning the latest modifications.
		/// </summary>
		public ModificationInfo ModificationInfo
		{
			get{ return modificationInfo;}
			set{ modificationInfo = value;}
		}
	}

	/// <summary>
	/// Represents an object containing the status of a concurrent update and information about the concurrent update operations made in batches.
	/// </summary>
	[XmlRoot("ConcurentUpdateListResult", Namespace = "urn:www.lanlanex.com/Platform/Storage/Concurrency/1.0", IsNullable = false)]
	[XmlType("ConcurentUpdateListResult", Namespace = "urn:www.lanlanex.com/Platform/Storage/Concurrency/1.0")]
	public class ConcurrentUpdateListResult
	{
		ConcurrencyCheckStatusType status;
		ModificationInfo[] modificationInfo;

		/// <summary>
		/// Parameterless constructor
		/// </summary>
		public ConcurrentUpdateListResult(){}
		/// <summary>
		/// Overloaded constructor that takes the status and the modfication infos.
		/// </summary>
		/// <param name="status"></param>
		/// <param name="modificationInfo"></param>
		public ConcurrentUpdateListResult(ConcurrencyCheckStatusType status, ModificationInfo[] modificationInfo)
		{
			this.status=status;
			// The array is stored as passed, so changes the caller makes to its elements show
			// through ModificationInfo. BaseConfig passes null here when nothing was written, so
			// readers must allow a null array.
			this.modificationInfo = modificationInfo;
		}
		/// <summary>
		/// Gets or sets the status of the concurrent update operation
		/// </summary>
		public ConcurrencyCheckStatusType Status
		{
			get{ return status;}
			set{ status = value;}
		}
		/// <summary>
		/// Gets or sets the modification info containing the information concerning the latest modifications.
		/// </summary>
		public ModificationInfo[] ModificationInfo
		{
			// Returns the stored array itself, not a copy.
			get{ return modificationInfo;}
			set{ modificationInfo = value;}
		}
	}
}
