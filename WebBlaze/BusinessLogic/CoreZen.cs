using System;

using SLTMain;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// The licensed features of the case server (SLTMain.Features).
	/// </summary>
	public class CoreZen
	{
		private CoreZen()
		{
		}

		/// <summary>
		/// Every call creates a new object. This is not a shared instance.
		/// </summary>
		public static CoreZen Instance()
		{
			return new CoreZen();
		}

		public bool IsFeatureInstalled(FeatureEnum feature)
		{
			// A new FeaturesClass is created for every query.
			IFeatures features = new FeaturesClass();
			return features.IsFeatureInstalled(feature);
		}
	}
}
