using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;

namespace TeldeNo.Core
{
    // Singleton Object Pattern - Thread Safe
    public sealed class ConfigurationManager
    {
        #region Public Fields
        /// <summary>
        /// Every Load replaces this with a new object, so references kept to an earlier store do
        /// not see the reloaded values.
        /// </summary>
        public ConfigurationStore Store;        
        #endregion

        #region Private Fields
        private string LocalConfigurationPath = "";
        /// <summary>
        /// Volatile, so the unlocked outer check sees a fully constructed instance published by
        /// another thread.
        /// </summary>
        private static volatile ConfigurationManager LocalInstance;
        private static object SyncLock = new object();
        #endregion

        // Private constructor, to enforce singlton
        // instance is only created through the static accessor
        // the constructor will occur once for the lifetime of the application
        private ConfigurationManager()
        {
            // Load Data 
            Load();
        }

        public static ConfigurationManager Instance
        {
            get
            {
                // This check skips the lock once the instance exists.
                if (ConfigurationManager.LocalInstance == null)
                {
                    // Double check locking pattern
                    lock (SyncLock)
                    {
                        // Checked again under the lock so that two threads racing past the first
                        // check construct only one instance.
                        if (ConfigurationManager.LocalInstance == null)
                        {
                            // The constructor calls Load, so the first access reads the file from
                            // disk.
                            LocalInstance = new ConfigurationManager();
                        }
                    }
                }

                return ConfigurationManager.LocalInstance;
            }
        }

        private void CheckCreateLocalFolder()
        {
            // Failures are swallowed. Without the folder, Load falls back to a new store and
            // Save's open throws to its caller.
            try
            {
                string folderName =
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                    @"\PCMM2009\";

                if (!Directory.Exists(folderName))
                {
                    Directory.CreateDirectory(folderName);
                }
            }
            catch
            {
                // Creating configuration data failed, we are potentially stuck
                // but the remaining components can still work.
            }
        }


        // Load configuration from the disk.
        public void Load()
        {
            CheckCreateLocalFolder();

            // This is the path of our data store
            LocalConfigurationPath =
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                @"\PCMM2009\pcmm2009-configuration";
                                
            // A missing file also makes the open below throw, and the catch then creates a new
            // store again.
            if (!File.Exists(LocalConfigurationPath))
            {
                // This is the first time the data is being accessed, create
                // a new store.
                Store = new ConfigurationStore();
            }

            FileStream fs = null;
            try
            {
                // Create a file stream, open with a read mode.
                fs = new FileStream(LocalConfigurationPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                // Create a serializer.
                DataContractSerializer serializer = new DataContractSerializer(typeof(ConfigurationStore));
                
                // Any read or parse failure, including a corrupt file, yields a fresh default
                // store and is not reported; a file that is there but unreadable is kept aside
                // first, so the next save does not overwrite it.
                Store = (ConfigurationStore)serializer.ReadObject(fs);
            }
            catch (Exception )
            {
                try
                {
                    if (File.Exists(LocalConfigurationPath))
                        File.Copy(LocalConfigurationPath, LocalConfigurationPath + ".old", true);
                }
                catch
                {
                    // A file that cannot even be copied is left as it is.
                }

                // Create a new store.
                Store = new ConfigurationStore();
            }
            finally
            {
                // Close the file.
                try
                {
                    // fs is still null if the open failed; the resulting exception is swallowed
                    // here.
                    fs.Close();
                }
                catch
                {
                    // Failed, no need to propagate.
                }
            }
        }

        /// <summary>
        /// Uses the path set by Load, which the constructor always runs. The open is outside the
        /// try, so its failures reach the caller.
        /// </summary>
        public void Save()
        {
            CheckCreateLocalFolder();            

            // Create a file stream, open for writing beside the stored file.
            FileStream fs = new FileStream(LocalConfigurationPath + ".new", FileMode.Create);

            // Create a serializer.
            DataContractSerializer serializer = new DataContractSerializer(typeof(ConfigurationStore));
            
            try
            {
                // The stored file is replaced only once the whole write has succeeded, so a
                // failed write leaves it as it was.
                serializer.WriteObject(fs, Store);                
                fs.Close();
                File.Copy(LocalConfigurationPath + ".new", LocalConfigurationPath, true);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user, not thrown, so callers cannot tell that the save
                // failed.
                MessageBox.Show(ex.Message);               
            }
            finally
            {
                // Close the file.
                fs.Close();
            }          
        }
    }
}
