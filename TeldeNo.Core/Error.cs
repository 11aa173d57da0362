/*
 * Holds one problem found during a scan: where it was found, its data and description, a priority,
 * and two flags for demo mode and ignoring. Repair is virtual. The base version knows no specific
 * fix and hands back an empty Repair, so subclasses supply the real one by overriding it.
 */
using System;

namespace TeldeNo.Core
{
    [Serializable()]
    public class Error
    {
        #region Properties

        private string _Location;
        public string Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        private string _Data;
        public string Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        private string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// Larger values mean more urgent, from Low = 1 to High = 3, then the scan sections'
        /// categories from Recommended = 4 to Critical = 8.
        /// </summary>
        [Serializable()]
        public enum Priorities
        {
            Low = 1,
            Medium = 2,
            High = 3,
            Recommended = 4,
            PC_Slowdown = 5,
            Stability_Slowdown = 6,
            Security = 7,
            Critical = 8
        }

        private Priorities _Priority;
        public Priorities Priority
        {
            get { return _Priority; }
            set { _Priority = value; }
        }

        private bool _EnabledInDemo;
        public bool EnabledInDemo
        {
            get { return _EnabledInDemo; }
            set { _EnabledInDemo = value; }
        }

        private bool _Ignore;
        public bool Ignore
        {
            get { return _Ignore; }
            set { _Ignore = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each call builds a new Repair object. Nothing is cached, so two calls never return the
        /// same instance.
        /// </summary>
        public virtual Repair Repair()
        {
            return new Repair();
        }

        #endregion

    }
}
