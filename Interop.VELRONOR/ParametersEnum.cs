/*
 * Twenty implicit values numbered 0 to 19 by position, so SessionSweeperTimeoutMinutes is 6 and
 * MaximumLoginFailures is 9, and reordering or inserting a member changes which member a given
 * integer names.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("6D0286C7-5ADB-42AE-8805-5DCFB6CE8D1D")]
	public enum ParametersEnum
	{
		DisableFutureLoginsIBlaze,
		DisableFutureLoginsWebBlaze,
		CurrentIBlazeVersion,
		CurrentWebBlazeVersion,
		MinimumIBlazeVersion,
		MinimumWebBlazeVersion,
		SessionSweeperTimeoutMinutes,
		LockoutTimeoutMinutes,
		LoginFailureTimeoutMinutes,
		MaximumLoginFailures,
		SessionLogsClearDaysOld,
		MessagesClearDaysOld,
		IBlazeHeartbeatDelaySeconds,
		MaxLicenseUsageCount,
		MaxLicenseUsageDateTime,
		CurrentSWAdminVersion,
		MinimumSWAdminVersion,
		KillRequestClientTimeoutSeconds,
		MobileLicenseExpirationPeriod,
		MobileLicenseWarningPeriod
	}
}
