/*
 * Runs a batch of repairs, or reverses a stored batch, and exposes CurrentError and Progress for
 * display while it works. One shared instance holds all the state. Callers fill ErrorsToRepair and
 * call RepairErrors, which asks each Error that is not ignored for its Repair and appends every
 * result to MostRecentRepairCollection. Failures are also recorded in FailedErrors and in the
 * configuration store's ignored list. To undo a batch, callers set RepairCollectionToReverse and
 * call ReverseRepairs.
 */
#region scanner declarations

using System;
using System.Collections.Generic;

#endregion

namespace TeldeNo.Core
{
    public  class RepairManager
    {
        private static object SyncLock = new object();
        /// <summary>
        /// Volatile so that a thread reading it outside the lock sees the instance only after it is
        /// fully published.
        /// </summary>
        private static volatile RepairManager LocalInstance;
        #region common declarations

        private string currenterror;
        public string CurrentError
        {
            get { return currenterror; }
            set { currenterror = value; }
        } 

        private int progress;
        public int Progress
        {
            get { return progress; }
            set { progress = value; }
        } 

        #endregion

        #region repair declarations

        private List<FailedError> failederrors;
        public List<FailedError> FailedErrors
        {
            get { return failederrors; }
            set { failederrors = value; }
        }
        
        private RepairCollection mostrecentrepaircollection;
        public RepairCollection MostRecentRepairCollection
        {
            get { return mostrecentrepaircollection; }
            set { mostrecentrepaircollection = value; }
        } 

        private List<Error> errorstorepair;
        public List<Error> ErrorsToRepair
        {
            get { return errorstorepair; }
            set { errorstorepair = value; }
        }

        private RepairCollection repaircollectiontoreverse;
        public RepairCollection RepairCollectionToReverse
        {
            get { return repaircollectiontoreverse; }
            set { repaircollectiontoreverse = value; }
        }

        private bool repairing;
        public bool Repairing
        {
            get { return repairing; }
            set { repairing = value; }
        } 


        #endregion

        #region constructors

        private RepairManager()
		{
            FailedErrors = new List<FailedError>();
            // This collection is created only here, so repairs from successive RepairErrors calls
            // accumulate in it.
            MostRecentRepairCollection = new RepairCollection();
            Repairing = false;
		}

        #endregion

        #region singleton
        public static RepairManager Instance
        {
            get
            {
                if (LocalInstance == null)
                {
                    // The second null check under the lock stops two threads that both saw null
                    // from each creating an instance.
                    lock (SyncLock)
                    if (LocalInstance == null)
                        LocalInstance = new RepairManager();
                }
                return LocalInstance;
            }
        }
        #endregion

        public void RepairErrors()
        {
            Repairing = true;

            //clear it out to start a new collection
            FailedErrors = new List<FailedError>();

            // The counters are doubles so that i / totalerrors divides fractionally. With three
            // errors, Progress goes 33, 66, 100, while CurrentError shows the count before the
            // increment, for example "0 of 3: ..." for the first error. An empty list skips the
            // loop, so no division takes place.
            double totalerrors = ErrorsToRepair.Count;
            double i = 0;

            foreach (Error fixederror in ErrorsToRepair)
            {
                CurrentError = i + " of " + totalerrors + ": " + fixederror.Description;
                i++;
                Progress = (int)((i / totalerrors)*100);
                // Ignored errors are skipped but still advance the counter and Progress.
                if (fixederror.Ignore == false)
                {
                    Repair re = fixederror.Repair();

                    bool PreviouslyFailedRepair = false;
                    // A failed repair is reported here with a count of 1, and its Error is added
                    // to the stored ignored list; it is still appended to the collection below.
                    if (re.Failed == true)
                    {
                        if (PreviouslyFailedRepair == false)
                        {
                            //add the failed error to the item
                            FailedError fe = new FailedError();
                            fe.Error = re.ErrorRepaired;
                            fe.FailureCount = 1;

                            FailedErrors.Add(fe);

                            //ignore it in the future
                            ConfigurationManager.Instance.Store.IgnoredErrors.Add(fixederror);
                            
                        }
                    }

                    MostRecentRepairCollection.Repairs.Add(re);                    
                }
            }

            Repairing = false;
        }
        public void ReverseRepairs()
        {
            if (RepairCollectionToReverse == null)
                return;

            double totalerrors = RepairCollectionToReverse.Repairs.Count;
            double i = 0;

            // Progress is reset here, but Repairing is left unchanged. Reverse is called on every
            // repair in order without checking CanBeReversed or Reversed.
            Progress = 0;
            foreach (Repair fixederror in RepairCollectionToReverse.Repairs)
            {
                CurrentError = i + " of " + totalerrors + ": " + fixederror.ErrorRepaired.Description;
                i++;
                Progress = (int)((i / totalerrors) * 100);

                fixederror.Reverse();
            }
        }
	}
}
