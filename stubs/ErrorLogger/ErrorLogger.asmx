<%-- Stand-in for the ErrorLogger web service (WebBlaze.SEService), the product's error-logging server, which is not in the repo. --%>
<%@ WebService Language="C#" Class="ErrorLoggerStandIn.ErrorLogger" %>
// Each report that SaveNameValues receives is kept as one XML file, Error<id>.xml, in the folder that the
// appSetting "ErrorLogFolder" names (relative to this service's directory; default App_Data). The other methods
// answer from those files.
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Xml;

namespace ErrorLoggerStandIn
{
	public class NameValuePair
	{
		public string theName;
		public string theValue;
	}

	[WebService(Namespace = "http://localhost/seservice/")]
	public class ErrorLogger : WebService
	{
		static readonly object FilesLock = new object();

		static string Folder
		{
			get
			{
				string folder = ConfigurationManager.AppSettings["ErrorLogFolder"];
				if (String.IsNullOrEmpty(folder))
					folder = "App_Data";
				return Path.Combine(HttpRuntime.AppDomainAppPath, folder);
			}
		}

		static string FileOf(int errorID)
		{
			return Path.Combine(Folder, "Error" + errorID.ToString(CultureInfo.InvariantCulture) + ".xml");
		}

		static int[] StoredIDs()
		{
			if (!Directory.Exists(Folder))
				return new int[0];
			string[] files = Directory.GetFiles(Folder, "Error*.xml");
			int[] ids = new int[files.Length];
			int count = 0;
			foreach (string file in files)
			{
				int id;
				string name = Path.GetFileNameWithoutExtension(file).Substring("Error".Length);
				if (Int32.TryParse(name, NumberStyles.None, CultureInfo.InvariantCulture, out id))
					ids[count++] = id;
			}
			Array.Resize(ref ids, count);
			Array.Sort(ids);
			return ids;
		}

		[WebMethod]
		public int SaveNameValues(NameValuePair[] nvps, string referrer)
		{
			lock (FilesLock)
			{
				Directory.CreateDirectory(Folder);
				int[] ids = StoredIDs();
				int errorID = ids.Length == 0 ? 1 : ids[ids.Length - 1] + 1;

				XmlDocument doc = new XmlDocument();
				XmlElement root = doc.CreateElement("Error");
				root.SetAttribute("id", errorID.ToString(CultureInfo.InvariantCulture));
				root.SetAttribute("received", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.RoundtripKind));
				if (referrer != null)
					root.SetAttribute("referrer", referrer);
				doc.AppendChild(root);

				if (nvps != null)
				{
					foreach (NameValuePair nvp in nvps)
					{
						if (nvp == null)
							continue;
						XmlElement value = doc.CreateElement("Value");
						value.SetAttribute("name", nvp.theName == null ? String.Empty : nvp.theName);
						value.InnerText = nvp.theValue == null ? String.Empty : nvp.theValue;
						root.AppendChild(value);
					}
				}

				doc.Save(FileOf(errorID));
				return errorID;
			}
		}

		[WebMethod]
		public DataSet GetErrorsDataSet()
		{
			DataSet ds = new DataSet("Errors");
			DataTable errors = ds.Tables.Add("Errors");
			errors.Columns.Add("ErrorID", typeof(int));
			errors.Columns.Add("Referrer", typeof(string));
			errors.Columns.Add("DateReceived", typeof(DateTime));

			lock (FilesLock)
			{
				foreach (int errorID in StoredIDs())
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(FileOf(errorID));
					XmlElement root = doc.DocumentElement;
					errors.Rows.Add(errorID,
						root.HasAttribute("referrer") ? (object)root.GetAttribute("referrer") : DBNull.Value,
						XmlConvert.ToDateTime(root.GetAttribute("received"), XmlDateTimeSerializationMode.RoundtripKind));
				}
			}
			return ds;
		}

		[WebMethod]
		public DataSet GetErrorValuesDataSet(int errorID)
		{
			DataSet ds = new DataSet("ErrorValues");
			DataTable values = ds.Tables.Add("ErrorValues");
			values.Columns.Add("ErrorID", typeof(int));
			values.Columns.Add("Name", typeof(string));
			values.Columns.Add("Value", typeof(string));

			lock (FilesLock)
			{
				if (File.Exists(FileOf(errorID)))
				{
					XmlDocument doc = new XmlDocument();
					doc.Load(FileOf(errorID));
					foreach (XmlElement value in doc.DocumentElement.SelectNodes("Value"))
						values.Rows.Add(errorID, value.GetAttribute("name"), value.InnerText);
				}
			}
			return ds;
		}

		[WebMethod]
		public void DeleteErrorAndErrorValues(int errorID)
		{
			lock (FilesLock)
			{
				File.Delete(FileOf(errorID));
			}
		}
	}
}
