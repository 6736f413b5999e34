/*
 * An XmlTextWriter that counts, in the public NumberOfElements field, each element begun through
 * WriteStartElement. The count starts at zero and is never reset here.
 */
using System.Xml;
using System.Text;

namespace Midania.BusinessLogic
{
	#region WBXmlTextWriter
	class WBXmlTextWriter : XmlTextWriter
	{
		public WBXmlTextWriter(string fileName, Encoding encoding): base(fileName, encoding){}
		public WBXmlTextWriter(System.IO.TextWriter w): base(w){}
		public WBXmlTextWriter(System.IO.Stream w, Encoding encoding): base(w, encoding){}

		public override void WriteStartElement(string prefix, string localName, string ns)
		{
			base.WriteStartElement (prefix, localName, ns);
			++NumberOfElements;
		}

		public int NumberOfElements;
	}
	#endregion
}
