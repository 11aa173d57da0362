/*
 * Holds a license's activation and time-check state as public fields, marked serializable so the
 * whole record can be persisted as one object.
 */
using System;

namespace TeldeNo
{
	[Serializable]
	public class LicenseStore
	{
		public string ActivationKey;
		public bool ExistsOnServer;
		public DateTime LastSynchronization;
		public DateTime Expiration;
		public bool IsTimeLimited;
		public bool IsTrial;
		public bool IsFullVersion;
		public bool IsSynchronized = false;
		public bool Enabled;

		public string ServerCode;
		public DateTime LatestRecordedTime;
		public DateTime MinimumRequiredLocalTime;
	}
}
