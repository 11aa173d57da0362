/*
 * Base type for one step of a scan. Subclasses override Run and report problems through
 * OnNewError. OnNewError adds each error to the section's own list and raises NewError, which Scan
 * forwards into its combined list. Equality and hashing use only ID.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using TeldeNo.Core;

namespace TeldeNo.Core
{
    [Serializable]
    public class ScanSection
    {
        #region Events

        /// <summary>
        /// The backing delegate is not serialized, so subscribers such as Scan are left out when a
        /// section is serialized.
        /// </summary>
        [field: NonSerialized]
        public virtual event NewErrorEventHandler NewError;
        public delegate void NewErrorEventHandler(Error NewError);

        #endregion

        #region Properties

        private string _Name = "";
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _Description = "";
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        private Guid _id;
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _Data = "";
        public string Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        private List<Error> _Errors = new List<Error>();
        public List<Error> Errors
        {
            get { return _Errors; }
            set { _Errors = value; }
        }

        /// <summary>
        /// Measured in seconds. Scan compares it with elapsed time and starts cancelling once it is
        /// exceeded.
        /// </summary>
        private int _Timeout = 180;
        public virtual int Timeout
        {
            get
            {
                return _Timeout;
            }
            set
            {
                _Timeout = value;
            }
        }

        /// <summary>
        /// Scan clears this before each section runs and sets it on timeout or ForceStop.
        /// </summary>
        private bool _Cancel;
        public bool Cancel
        {
            get { return _Cancel; }
            set { _Cancel = value; }
        }

        #endregion

        #region Constructors and Finalizers

        public ScanSection()
        {
            Errors = new List<Error>();
            Name = "";
            Description = "";
            Data = "";
            Cancel = false;
        }
        #endregion

        #region Methods

        /// <summary>
        /// The base version only clears the error list.
        /// </summary>
        public virtual void Run()
        {
            Errors = new List<Error>();
        }

        /// <summary>
        ///     Performed when the scan section raises a new error
        /// </summary>
        /// <param name="Error">The new error raised</param>
        public virtual void OnNewError(Error Error)
        {
            // The event is raised outside this lock, so a handler that takes its own lock, as
            // Scan.Section_NewError does, never holds both locks at once.
            lock (Errors)
            {
                Errors.Add(Error);
            }
            if (NewError != null)
                NewError(Error);
        }

        /// <summary>
        /// Compares the string forms of the IDs. A null or non-ScanSection argument throws inside
        /// the try and yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                return ((ScanSection)obj).ID.ToString() == ID.ToString();
            }
            catch
            {
                return false;
            }
        }

        public bool IsOnIgnoreList(Error Error)
        {
            // Error as shown does not override Equals, so a match needs the same Error object.
            // With an empty ignore list the result is false.
            foreach (Error IgnoredErr in ConfigurationManager.Instance.Store.IgnoredErrors)
            {
                if (Error.Equals(IgnoredErr))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Hashes ID, matching Equals, so equal sections share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        #endregion


    }
}
