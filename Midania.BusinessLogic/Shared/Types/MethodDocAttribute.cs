using System;

namespace Midania.Shared.Types
{
	/// <summary>
	/// Documents a business logic method: what it does and a sample of the XML it returns.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class MethodDocAttribute : Attribute
	{
		private readonly string m_Description;
		private readonly string m_SampleXml;

		/// <summary>
		/// Both texts are stored as given. Neither is checked, so null passes straight through to
		/// Description and SampleXml.
		/// </summary>
		public MethodDocAttribute(string description, string sampleXml)
		{
			m_Description = description;
			m_SampleXml = sampleXml;
		}

		public string Description
		{
			get { return m_Description; }
		}

		public string SampleXml
		{
			get { return m_SampleXml; }
		}
	}
}
