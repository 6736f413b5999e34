/*
 * Declares ValidateXml, which has only an empty constructor and no other members.
 */
using System.Xml;
using System.Xml.Schema;
using Midania.Session;
using Midania.Utility;


namespace Midania.Xml
{
		public class ValidateXml
		{
			public ValidateXml()
			{
			}

		}
}
