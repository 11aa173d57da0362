/*
 * Records the outcome of repair attempts: each Repair notes which Error it targeted, whether it
 * failed, needed a reboot or was reversed, and when. A RepairCollection groups the repairs of one
 * run under the time it was created and counts how many are still in effect. Both types are marked
 * serializable so a run can be stored and reloaded.
 */
#region scanner declarations

using System;
using System.Collections.Generic;

#endregion

namespace TeldeNo.Core
{
    [Serializable]
    public class RepairCollection
    {
        #region constructors

        public RepairCollection()
        {
            // The date is stamped once, at construction, not when repairs are added later.
            RepairDate = DateTime.Now;
            Repairs = new List<Repair>();
        }
        
        #endregion

        private List<Repair> repairs;
        public List<Repair> Repairs
        {
            get { return repairs; }
            set { repairs = value; }
        }

        private DateTime repairhappened;
        public DateTime RepairDate
        {
            get { return repairhappened; }
            set { repairhappened = value; }
        }        

        public int RepairCount
        {
            get
            {
                return Repairs.Count;
            }
        }

        public int RepairsNotReversedCount
        {
            get 
            {
                int count = 0;
                // Only repairs whose Reversed flag is false are counted, so three repairs with one
                // reversed give 2.
                foreach (Repair r in Repairs)
                {
                    if (r.Reversed == false)
                        count++;
                }

                return count;
            }
        }
    }

    [Serializable]
    public class Repair
    {
        private bool requiresReboot;
        public bool RequiresReboot
        {
            get { return requiresReboot; }
            set { requiresReboot = value; }        
        }

        private DateTime repairTime;
        public DateTime RepairTime
        {
            get { return repairTime; }
            set { repairTime = value; }
        }

        private Error errorRepaired;
        public Error ErrorRepaired
        {
            get { return errorRepaired; }
            set { errorRepaired = value; }
        }

        private bool failed;
        public bool Failed
        {
            get { return failed; }
            set { failed = value; }
        }

        private bool reversed;
        public bool Reversed
        {
            get { return reversed; }
            set { reversed = value; }
        }

        private bool canBeReversed;
        public bool CanBeReversed
        {
            get { return canBeReversed; }
            set { canBeReversed = value; }
        }

        private DateTime reverseTime;
        public DateTime ReverseTime
        {
            get { return reverseTime; }
            set { reverseTime = value; }
        }

        /// <summary>
        /// The base implementation does nothing; subclasses can override it to undo their change,
        /// and nothing here sets Reversed or ReverseTime.
        /// </summary>
        public virtual void Reverse()
        {

        }
	}
}
