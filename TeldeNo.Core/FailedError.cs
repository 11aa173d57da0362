/*
 * Records an Error whose repair failed, together with a count of its failures.
 */
using System;

namespace TeldeNo.Core
{
    [Serializable]
    public class FailedError
    {
        private int failcount;
        public int FailureCount
        {
            get { return failcount; }
            set { failcount = value; }
        }

        private Error error;
        public Error Error
        {
            get { return error; }
            set { error = value; }
        }
    }
}
