/*
 * Serializable, logic-free record of activation state: the key, server synchronization status and
 * times, expiry, licence-kind flags and two recorded time values.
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

        public bool IsSynchronized;
        public bool Enabled;
        public string ServerCode;
        public DateTime LatestRecordedTime;

        public DateTime MinimumRequiredLocalTime;
    }
}
