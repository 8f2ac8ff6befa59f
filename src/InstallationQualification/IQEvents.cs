/*
 * Defines event argument classes that carry XML and manifest objects to event handlers. Two
 * standalone classes each wrap one writer or element that cannot be replaced, while a three-level
 * chain adds a manifest, then a file name, then a writer or element, each with a setter so a
 * handler can swap the object the raiser reads back.
 */
using System;

using System.Xml;


namespace LanlaNex.Platform.InstallationQualification
{
	/// <summary>
	/// The writer is fixed at construction; handlers can write through it but not replace it.
	/// </summary>
	public class XmlWriterEventArgs : System.EventArgs
	{
		private XmlWriter m_Writer;

		public XmlWriterEventArgs(XmlWriter p_Writer)
		{
			m_Writer = p_Writer;
		}

		public XmlWriter XmlWriter
		{
			get
			{
				return m_Writer;
			}
		}
	}

	public class XmlElementEventArgs : System.EventArgs
	{
		private XmlElement m_XmlElement;

		public XmlElementEventArgs(XmlElement p_XmlElement)
		{
			m_XmlElement = p_XmlElement;
		}

		public XmlElement XmlElement
		{
			get
			{
				return m_XmlElement;
			}
		}
	}

	public class IQManifestFileEventArgs : System.EventArgs
	{
		private IQManifestFile m_IQManifestFile;

		public IQManifestFileEventArgs(IQManifestFile p_Config)
		{
			m_IQManifestFile = p_Config;
		}

		public IQManifestFile IQManifestFile
		{
			get
			{
				return m_IQManifestFile;
			}
			set
			{
				m_IQManifestFile = value;
			}
		}
	}
	/// <summary>
	/// Adds a settable file name to the settable manifest; the two subclasses below take their
	/// writer or element first, then pass the file name and manifest on to this constructor.
	/// </summary>
	public class IQManifestFileFileEventArgs : IQManifestFileEventArgs
	{
		private string m_FileName;

		public IQManifestFileFileEventArgs(string p_FileName, IQManifestFile p_Config) : base(p_Config)
		{
			m_FileName = p_FileName;
		}

		public string FileName
		{
			get
			{
				return m_FileName;
			}
			set
			{
				m_FileName = value;
			}
		}
	}
	public class IQManifestFileXmlWriterEventArgs : IQManifestFileFileEventArgs
	{
		private XmlWriter m_XmlWriter;

		public IQManifestFileXmlWriterEventArgs(XmlWriter p_XmlWriter, string p_FileName, IQManifestFile p_Config) : base(p_FileName, p_Config)
		{
			m_XmlWriter = p_XmlWriter;
		}

		public XmlWriter XmlWriter
		{
			get
			{
				return m_XmlWriter;
			}
			set
			{
				m_XmlWriter = value;
			}
		}
	}
	public class IQManifestFileXmlElementEventArgs : IQManifestFileFileEventArgs
	{
		private XmlElement m_XmlElement;

		public IQManifestFileXmlElementEventArgs(XmlElement p_XmlElement, string p_FileName, IQManifestFile p_Config) : base(p_FileName, p_Config)
		{
			m_XmlElement = p_XmlElement;
		}

		public XmlElement XmlElement
		{
			get
			{
				return m_XmlElement;
			}
			set
			{
				m_XmlElement = value;
			}
		}
	}
}
