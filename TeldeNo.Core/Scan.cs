/*
 * Runs a list of scan sections one after another on a background thread and gathers the errors
 * they report into one list. Instance hands out the single shared object. Sections is not set by
 * the constructor, so it must be assigned before Run or ForceStop, which both iterate it. Run
 * starts RunAsync once while Running is false. RunAsync resets every error list, hooks
 * Section_NewError to each section, then for each section raises SectionChange and runs the
 * section's Run on its own thread. It polls that thread until it ends or overruns its Timeout.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using TeldeNo.Core;

namespace TeldeNo.Core
{
    public class Scan
    {
        #region Events

        public delegate void SectionChangeEventHandler(SectionChangeEventArgs Args);
        public event SectionChangeEventHandler SectionChange;

        #endregion

        #region Properties

        private string _Name = "";
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private List<ScanSection> _Sections;
        public List<ScanSection> Sections
        {
            get { return _Sections; }
            set { _Sections = value; }
        }

        private ScanSection _CurrentSection;
        public ScanSection CurrentSection
        {
            get { return _CurrentSection; }
            set { _CurrentSection = value; }
        }

        private ScanSection _NextSection;
        public ScanSection NextSection
        {
            get { return _NextSection; }
            set { _NextSection = value; }
        }

        private ScanSection _PreviousSection;
        public ScanSection PreviousSection
        {
            get { return _PreviousSection; }
            set { _PreviousSection = value; }
        }

        private bool _Running;
        public bool Running
        {
            get { return _Running; }
            set { _Running = value; }
        }

        private List<Error> _Errors = new List<Error>();
        public List<Error> Errors
        {
            get { return _Errors; }
            set { _Errors = value; }
        }

        private Thread UnderlyingThread
        {
            get { return _UnderlyingThread; }
            set { _UnderlyingThread = value; }
        }
        private Thread _UnderlyingThread;

        #endregion

        #region Constructors and Finalizers

        /// <summary>
        /// Serializes Run and ForceStop, so checking Running, setting it and replacing
        /// UnderlyingThread cannot interleave between callers.
        /// </summary>
        private object RunningRootLock = new object();

        public class SectionChangeEventArgs : EventArgs
        {
            #region Properties

            private string _Previous;
            public string Previous
            {
                get { return _Previous; }
                set { _Previous = value; }
            }

            private string _Current;
            public string Current
            {
                get { return _Current; }
                set { _Current = value; }
            }

            private string _Next;
            public string Next
            {
                get { return _Next; }
                set { _Next = value; }
            }

            #endregion
        }

        /// <summary>
        /// Private, so Instance is the only way to obtain a Scan. The thread created here is
        /// replaced in Run before anything starts.
        /// </summary>
        private Scan()
        {
            Name = "Regsitry Scan";
            CurrentSection = new ScanSection();
            PreviousSection = null;
            NextSection = null;
            Errors = new List<Error>();
            UnderlyingThread = new Thread(new ThreadStart(this.RunAsync));
        }
        #endregion
        #region Instance Singleton

        private static object SyncLock = new object();

        public static Scan Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two racing callers from both constructing one.
                // LocalInstance is volatile so other threads see the published reference.
                if (LocalInstance == null)
                {
                    lock (SyncLock)
                    {
                        if (LocalInstance == null)
                        {
                            LocalInstance = new Scan();
                        }
                    }
                }

                return LocalInstance;
            }
        }

        private static volatile Scan LocalInstance = null;

        #endregion

        #region Events Handling

        /// <summary>
        /// Runs on the section's worker thread through the NewError event, and locks the shared
        /// list before adding to it.
        /// </summary>
        private void Section_NewError(Error NewError)
        {
            lock (Errors)
            {
                Errors.Add(NewError);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// A second call while a scan is running does nothing. A new Thread is created every time
        /// because a Thread object can be started only once.
        /// </summary>
        public void Run()
        {
            lock (RunningRootLock)
            {
                if (Running == false)
                {
                    Running = true;
                    UnderlyingThread = new Thread(new ThreadStart(this.RunAsync));
                    UnderlyingThread.Start();
                }
            }
        }

        /// <summary>
        /// Aborts the coordinating thread and sets Cancel on every section. A section thread that
        /// is still running is signalled only through that flag. Clearing Running lets a later Run
        /// start again.
        /// </summary>
        public void ForceStop()
        {
            lock (RunningRootLock)
            {
                UnderlyingThread.Abort();
                foreach (ScanSection S in Sections)
                    S.Cancel = true;
                Running = false;
            }
        }

        private void RunAsync()
        {
            Errors = new List<Error>();

            foreach (ScanSection S in Sections)
                S.Errors = new List<Error>();

            // Removing the handler before adding it keeps repeated runs from attaching
            // Section_NewError twice, which would add each error twice.
            foreach (ScanSection S in Sections)
            {
                S.NewError -= this.Section_NewError;
                S.NewError += this.Section_NewError;
            }

            lock (Errors)
            {
                Errors = new List<Error>();
            }

            // One args object is shared by all sections. Previous stays null for the first
            // section, and Next is null for the last.
            SectionChangeEventArgs e = new SectionChangeEventArgs();
            // For sections A, B, C: at i=0 Current is A, Previous stays null and Next is B. At i=2
            // Current is C, Previous is B and Next is null. PreviousSection is only assigned from
            // the second section on.
            for (int i = 0; i < Sections.Count; i++)
            {
                ScanSection S = Sections[i];

                e.Current = S.Name;
                if (i > 0)
                {
                    e.Previous = Sections[i - 1].Name;
                    PreviousSection = Sections[i - 1];
                }

                if (i < Sections.Count - 1)
                {
                    e.Next = Sections[i + 1].Name;
                    NextSection = Sections[i + 1];
                }
                else
                {
                    e.Next = null;
                    NextSection = null;
                }

                // Raised synchronously on this coordinating thread before the section starts, so a
                // handler delays the section.
                if (SectionChange != null)
                    SectionChange(e);

                // Clears any Cancel left over from an earlier timeout or ForceStop, so the section
                // does not stop at once.
                S.Cancel = false;
                CurrentSection = S;
                Thread t = new Thread(new ThreadStart(S.Run));
                t.Priority = ThreadPriority.BelowNormal;
                t.Start();

                DateTime st = DateTime.Now;
                // Polls every 50 ms. Timeout is in seconds, so the default of 180 allows about
                // three minutes. After that, Cancel is set and the section gets 2000 ms to finish.
                // Past that grace period, Abort is called on each 50 ms pass while the thread is
                // still alive.
                while (t.IsAlive)
                {
                    Thread.Sleep(50);

                    if ((DateTime.Now - st).TotalSeconds > CurrentSection.Timeout)
                    {
                        CurrentSection.Cancel = true;
                        DateTime sct = DateTime.Now;
                        while (t.IsAlive)
                        {
                            Thread.Sleep(50);
                            if ((DateTime.Now - sct).TotalMilliseconds > 2000)
                                t.Abort();
                        }

                    }
                }

            }

            // Cleared only after the last section's thread has ended, so Run stays a no-op until
            // then.
            Running = false;
        }

        #endregion

    }
}
