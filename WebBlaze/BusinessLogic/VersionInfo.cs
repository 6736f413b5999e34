using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Web;

using Midania.Session;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Version and copyright of the product, and the versions of the assemblies the site runs.
	/// </summary>
	public class VersionInfo
	{
		private const string CompanyName = "Midania Legal Technologies, Inc.";

		public VersionInfo()
		{
		}

		/// <summary>
		/// The assemblies in the site's bin folder, by name: file version and last write date.
		/// </summary>
		public ArrayList GetVersionInfo(SessionInfo session)
		{
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			ArrayList versions = new ArrayList();

			// Only the top level of the bin folder is searched. Sorting ignores case, so the list
			// order does not depend on the file system's order.
			string[] fileNames = Directory.GetFiles(HttpRuntime.BinDirectory, "*.dll");
			Array.Sort(fileNames, StringComparer.OrdinalIgnoreCase);
			foreach (string fileName in fileNames)
			{
				// FileVersion is null for a DLL without a version resource, and that null is
				// passed on into VersionData.
				FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(fileName);
				string lastWriteDate = File.GetLastWriteTime(fileName).ToString(culture);
				versions.Add(new VersionData(Path.GetFileNameWithoutExtension(fileName), fileName,
					fileVersion.FileVersion, lastWriteDate));
			}

			return versions;
		}

		/// <summary>
		/// Product name and version, e.g. "WebBlaze 1.0.0.0".
		/// </summary>
		public string GetVersionString()
		{
			AssemblyName product = GetProductAssembly().GetName();
			return product.Name + " " + product.Version.ToString();
		}

		/// <summary>
		/// The copyright line, dated with the year the product was built.
		/// </summary>
		public string GetCopyright()
		{
			CultureInfo culture = CultureFormatProvider.Instance().Culture;
			int year = File.GetLastWriteTime(GetProductAssembly().Location).Year;
			return "Copyright © " + year.ToString(culture) + " " + CompanyName + " All rights reserved.";
		}

		private Assembly GetProductAssembly()
		{
			return typeof(VersionInfo).Assembly;
		}
	}
}
