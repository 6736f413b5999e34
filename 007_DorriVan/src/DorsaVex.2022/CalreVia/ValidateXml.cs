using System.Xml;
using System.Xml.Schema;
using Midania.Session.Exceptions;
using Midania.Session;
using Midania.Main;
using Midania.Utility;
using Midania.XmlSecurity;


namespace Midania.Xml
{
		public class ValidateXml
		{
			public ValidateXml()
			{
			}

		}
}
