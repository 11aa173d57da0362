using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace TeldeNo.Core
{
    /// <summary>
    /// DataContractSerializer reads and writes these fields, so renaming or removing one changes
    /// the stored format that Load reads back.
    /// </summary>
    [Serializable()]
    [KnownType("KnownTypes")]
    public class ConfigurationStore
    {
        #region Public Fields
        /// <summary>
        /// The initializers apply only to a new store. Deserialization runs none, so a loaded store
        /// takes its values from the file.
        /// </summary>
        public bool LastErrorCountRepaired = false;
        public int LastErrorCount = 0;
        public DateTime LastScanTime;
        public bool AnyCookiesFound = false;

        // For Overture tagged-search license
        public string TaggedKeyword;

        // For Update version check, Referring keyword, etc
        public string CapturedReferringKeywords = null;

        // For local file URL tracing facility
        public string CapturedFileExtension = null;
        public string CapturedFileWithExtension = null;

        // List of errors which a user determined to be
        // common to him, something which doesnt particularly faze him.
        public List<Error> IgnoredErrors = new List<Error>();

        // List of errors for which failed to repair        
        public List<FailedError> FailedErrors = new List<FailedError>();

        // List of repaired items, and analytics thereof
        public List<RepairCollection> Repairs = new List<RepairCollection>();

        // The different varieties of scans, along with their state, 
        // methodology and other scan analytics.
        public List<ScanSection> Sections = new List<ScanSection>();
        #endregion

        /// <summary>
        /// The lists above hold subclasses of Error, Repair and ScanSection, which the serializer
        /// must be told of to write and read them.
        /// </summary>
        private static IEnumerable<Type> KnownTypes()
        {
            return typeof(ConfigurationStore).Assembly.GetTypes().Where(T => T.IsSubclassOf(typeof(Error)) || T.IsSubclassOf(typeof(Repair)) || T.IsSubclassOf(typeof(ScanSection)));
        }
    }
}
