using System;
using System.Web;
using System.Xml;
using SLTMain;
using System.IO;
using Microsoft.Win32;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Performs basic functions for the business logci classes.  This class should be a base class
	/// for other classes.
	/// </summary>
	public class BusinessLogicBase
	{
		/// <summary>
		/// Cached per instance by XmlEncode and reused on every call, so each call overwrites the
		/// text the previous call left in it.
		/// </summary>
		private XmlElement m_EncodeXmlElement = null;
		/// <summary>
		/// Shared by all instances and kept for the life of the process. While it is still empty,
		/// the registry is read again on each call that needs it.
		/// </summary>
		private static string iBlazeInstallationPath;

		/// <summary>
		/// Constructor
		/// </summary>
		public BusinessLogicBase()
		{
		}

		/// <summary>
		/// Creates a new document and sets the encoding type for it.
		/// </summary>
		/// <returns>The new document</returns>
		public static XmlDocument CreateDocument()
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.EncodingName, null);
			return xmlDocument;
		}

		/// <summary>
		/// Creates a new xml attribute for a given document and adds it to the given elements
		/// attributes.
		/// </summary>
		/// <param name="document">Document for which the attribute should be created.</param>
		/// <param name="element">Element to which the attribute should be added.</param>
		/// <param name="attributeName">Name of the new attribute.</param>
		/// <param name="attributeValue">Value of the new attribute.</param>
		/// <returns>The new XmlAttribute</returns>
		public static XmlAttribute AddAttribute(XmlDocument document, XmlElement element, 
			string attributeName, string attributeValue)
		{
			XmlAttribute newXmlAttribute = document.CreateAttribute(attributeName);
			newXmlAttribute.Value = attributeValue;
			// XmlAttributeCollection.Append replaces an attribute of the same name already on the
			// element. Adding one name twice leaves a single attribute holding the last value.
			element.Attributes.Append(newXmlAttribute);
			return newXmlAttribute;
		}

		/// <summary>
		/// Creates a new xml attribute for a given document and adds it to the given elements
		/// attributes.
		/// </summary>
		/// <param name="document">Document for which the attribute should be created.</param>
		/// <param name="element">Element to which the attribute should be added.</param>
		/// <param name="attributeName">Name of the new attribute.</param>
		/// <param name="attributeValue">Value of the new attribute.</param>
		/// <param name="localName">Local name of the new attribute.</param>
		/// <param name="namespaceUri">Namespace URI of the new attribute.</param>
		/// <returns>The new XmlAttribute</returns>
		public XmlAttribute AddAttribute(XmlDocument document, XmlElement element, 
			string attributeName, string attributeValue, string localName, string namespaceUri)
		{
			// The three-argument CreateAttribute takes prefix, local name and namespace URI in
			// that order, so attributeName is used as the prefix here.
			XmlAttribute newXmlAttribute = document.CreateAttribute(attributeName, localName, namespaceUri);
			newXmlAttribute.Value = attributeValue;
			element.Attributes.Append(newXmlAttribute);
			return newXmlAttribute;
		}

		/// <summary>
		/// Creates a new xml element defined by document.
		/// </summary>
		/// <param name="document">The document for which the new element will be created.</param>
		/// <param name="elementName">The name to be assigned to the new element.</param>
		/// <returns>The new XmlElement</returns>
		public static XmlElement CreateElement(XmlDocument document, string elementName)
		{
			return document.CreateElement(elementName);
		}

		/// <summary>
		/// Maps the name a page gives a right to the case server's right, to be passed to
		/// Permissions.HasRight.
		/// </summary>
		/// <param name="right">CASETREE_RENAME, CASETREE_DELETE, CASETREE_LOAD (the transcripts of the
		/// case tree) or SEARCH (the text search the case tree starts).</param>
		/// <returns>The case server's right.</returns>
		public static RemotePermissionEnum MapRight(string right)
		{
			// Matching is exact and case-sensitive; a null right also falls through to default.
			switch (right)
			{
				case "CASETREE_RENAME":
					return RemotePermissionEnum.PermTranscriptRename;
				case "CASETREE_DELETE":
					return RemotePermissionEnum.PermTranscriptDelete;
				case "CASETREE_LOAD":
					return RemotePermissionEnum.PermTranscriptLoad;
				case "SEARCH":
					return RemotePermissionEnum.PermTranscriptViewBlitzSearchText;
				default:
					// Any other name, including a lowercase spelling of a known one, throws rather
					// than mapping to a default right.
					throw new ArgumentException("Unknown right: " + right, "right");
			}
		}

		/// <summary>
		/// Reads the case data directory from the case information file.
		/// </summary>
		/// <param name="caseInfo">The case whose data path should be read.</param>
		/// <returns>The case data directory.</returns>
		public static string GetCaseDataPath(CaseInformation caseInfo)
		{
			IniFile caseIniFile = new IniFile(caseInfo.Path);
			// The value is returned as stored; an "@P" prefix in it is expanded only by
			// ResolveCaseDirectoryPath.
			return caseIniFile.GetPrivateProfileString("Case Information", "CaseDir");
		}

		/// <summary>
		/// Read Registry path for INnovative WebBlaze application path,
		/// which will be used to resolve the Macro and 
		/// convert Macro path to Normal path.
		/// </summary>
		public static void ResolveCaseDirectoryPath(ref string caseDataPath)
		{
			// Only paths starting with "@P" (any case) are changed; null, empty and ordinary paths
			// are left as they are.
			if(!string.IsNullOrEmpty(caseDataPath) && caseDataPath.StartsWith("@P", StringComparison.OrdinalIgnoreCase))
			{
				if(string.IsNullOrEmpty(iBlazeInstallationPath))
				{
					RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Midania Legal Technologies, Inc.\WebBlaze");
					if(key != null)
					{
						object oRegValue = key.GetValue("iBlazeInstallation");
						if(oRegValue != null)
						{
							iBlazeInstallationPath = oRegValue.ToString(); 
						}
					}
				}
			
				// Substring(3) drops "@P" and the character after it. Example: "@P\Cases\Smith"
				// with an installation path of "C:\Install" gives "C:\Install\Cases\Smith". If the
				// registry value is absent the path is still null and Path.Combine throws
				// ArgumentNullException.
				caseDataPath = Path.Combine(iBlazeInstallationPath, caseDataPath.Substring(3));
			}
		}

		/// <summary>
		/// Generic function to create a new name manager for a document.
		/// </summary>
		/// <param name="document">The xml document for which the namespace manager is created.</param>
		/// <returns>A valid XmlNamespaceManager.</returns>
		public XmlNamespaceManager CreateNamespaceManager(XmlDocument document)
		{
			// Create a XmlNamespaceManager for using XPath expressions.
			return new XmlNamespaceManager(document.NameTable);
		}

		/// <summary>
		/// Some XmlDocument syntax requires that the string to be encoded in a way
		/// that's similar to ' or ".  This method determines if the data contains a ' or "
		/// and then encodes the string with the appropriate final string.
		/// </summary>
		/// <param name="attrib">String value to be encoded.</param>
		/// <returns>String value post-encoding.</returns>
		public string XPathEncodeAttribute(string attrib)
		{
			string attribValue = string.Empty;
			// XPath 1.0 literals have no escape character, so the delimiter is chosen to be a
			// quote that does not occur in the value.
			if(attrib.IndexOf('"') != -1)
			{
				if(attrib.IndexOf('\'') != -1)
				{
					// With both quote kinds present, each double quote is split out as a
					// single-quoted '"' inside concat. Example: a"b'c becomes concat("a", '"',
					// "b'c").
					attribValue = "concat(\"" + attrib.Replace("\"", "\", '\"', \"") + "\")";
				}
				else
				{
					attribValue = "'" + attrib + "'";
				}
			}
			else
			{
				// Without double quotes the value is delimited by double quotes even if it holds
				// apostrophes: O'Neil becomes "O'Neil".
				attribValue = "\"" + attrib + "\"";
			}
			return attribValue;
		}

		/// <summary>
		/// Some string passed in xml parameters must not have invariant character
		/// like commas, apostrophies, etc.  This method will encode the data so
		/// that it will be valid for passing in the xml parameters.
		/// </summary>
		/// <param name="rawString">Name of the attribute whose data should be encoded.</param>
		/// <returns>String value post-encoding.</returns>
		protected string XmlEncode(string rawString)
		{
			string encodedString = string.Empty;
			// The encoding element is built on first use only.
			if(m_EncodeXmlElement == null)
			{
				// Build a document with an element for encoding strings.
				string newDoc="<Doc></Doc>";
				XmlDocument encodeXmlDocument= new XmlDocument();
				encodeXmlDocument.LoadXml(newDoc);
				m_EncodeXmlElement=encodeXmlDocument.DocumentElement;
			}
			// Encode the data.
			m_EncodeXmlElement.InnerText = rawString;
			// InnerText stores the raw text and InnerXml reads it back as escaped markup. Example:
			// "a<b&c" becomes "a&lt;b&amp;c".
			encodedString = m_EncodeXmlElement.InnerXml;
			return encodedString;
		}
	}
}
