/*
 * Keeps a per-installation product license: a LicenseStore record is held as a TripleDES-encrypted
 * XML file under the user's application-data folder. That file is restored when a License is built
 * and rewritten whenever the key changes or the server answers. Synchronize starts a background
 * thread that sends the key, a machine identifier and an MD5 checksum to the licensing server,
 * XOR-decrypts the base64 reply, applies local-clock checks and saves the result. PremiumValid
 * combines the stored flags with clock-rollback and expiry checks to decide whether paid features
 * may be used. Core is shared between caller threads and the worker thread, and only the sync runs
 * are serialized by a lock.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Net;
using System.Threading;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace TeldeNo
{
    /// <summary>
    /// Core is swapped out whole rather than edited in place: the Key setter, PremiumValid and
    /// SynchronizeWork each assign a new LicenseStore. The delegating properties below therefore
    /// report whichever record was assigned last, possibly by the worker thread.
    /// </summary>
    public sealed class License
    {
        //License core from licensestore. Use this to retrieve
        LicenseStore Core;
        //GUID from this license instance
        Guid _ID;
        //The current key for this license
        string CurrentKey;
        //Is this license currently synchronizing?
        bool _IsSynchronizing;
        //Synchronization lock
        private object SynchronizationLock = new object();

        #region GetSerialNumber

        /// <summary>
        /// Win32 call used to read a volume serial number; the label and file-system name buffers
        /// are filled as well, but only the serial, written through its ref argument, is kept.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(
        string PathName,
        StringBuilder VolumeNameBuffer,
        UInt32 VolumeNameSize,
        ref UInt32 VolumeSerialNumber,
        ref UInt32 MaximumComponentLength,
        ref UInt32 FileSystemFlags,
        StringBuilder FileSystemNameBuffer,
        UInt32 FileSystemNameSize);

        #endregion



        /// <summary>
        /// Builds a license with a fresh random GUID but loads the shared default file (empty ID).
        /// If that file is absent, RestoreLicenseCore creates an empty store and saves it under the
        /// new GUID, not under the default name.
        /// </summary>
        public License()
        {
            _ID = Guid.NewGuid();
            RestoreLicenseCore("");
        }


        /// <summary>
        /// Reopens an instance by loading the file named after the given GUID. When no such file
        /// exists, an empty store is created and saved under that GUID, so a later construction
        /// with the same GUID finds it.
        /// </summary>
        public License(Guid InID)
        {
            _ID = InID;
            RestoreLicenseCore(_ID.ToString());
        }

        #region Properties

        /*The GUID for the license instance*/
        public Guid ID
        {
            get
            {
                return _ID;
            }
        }


        /*The license the key you are using*/
        public string Key
        {
            get
            {
                return CurrentKey;
            }

            set
            {
                // Assigning a different key starts a fresh LicenseStore, which discards every
                // other field of the record (expiry, trial and sync flags), and then persists it
                // under the instance GUID. The license stays unsynchronized, and so not
                // PremiumValid, until Synchronize succeeds. Setting the same key again does
                // nothing.
                if (CurrentKey != value)
                {
                    Core = new LicenseStore();
                    Core.ActivationKey = value;
                    CurrentKey = value;
                    SaveLicenseCore(_ID.ToString());
                }
            }
        }


        //Do we know that the server has our current key?
        public bool ExistsOnServer
        {
            get
            {
                return Core.ExistsOnServer;
            }
        }


        //The last time we tried to get a license for this product.
        public DateTime LastSynchronization
        {
            get
            {
                return Core.LastSynchronization;
            }
        }


        //Date and time the current license expires
        public DateTime Expiration
        {
            get
            {
                return Core.Expiration;
            }
        }


        //Does this license expire at all?
        public bool IsTimeLimited
        {
            get
            {
                return Core.IsTimeLimited;
            }
        }


        //Is this a trial license?
        public bool IsTrial
        {
            get
            {
                return Core.IsTrial;
            }
        }


        //Is this a full version license?
        public bool IsFullVersion
        {
            get
            {
                return Core.IsFullVersion;
            }
        }


        //Has this license been synchronized with the server?
        public bool IsSynchronized
        {
            get
            {
                return Core.IsSynchronized;
            }
        }


        //Is this license currently awaiting synchronization with the server?
        public bool IsSynchronizing
        {
            get
            {
                // Plain field read shared with the worker thread; it is true from the Synchronize
                // call until the worker's finally block runs.
                return _IsSynchronizing;
            }
        }


        //Is this license valid for accessing premium functionality
        public bool PremiumValid
        {
            get
            {
                //To be safe, we want to ignore dates within 10 minutes of one another
                //If the last time we observed is more than 10 minutes ahead of the current time,
                //then we should re-initialize the license
                if ((Core.LatestRecordedTime - System.DateTime.Now).TotalMinutes
                    > 10)
                {
                    // Example: if the latest recorded time is 12:30 and the clock now reads 12:15,
                    // the gap is 15 minutes, above the tolerance, so a time-limited record is
                    // replaced by an empty store and the answer is false. The replacement is held
                    // only in memory; the file on disk is not rewritten here.
                    if (Core.IsTimeLimited == true)
                    {
                        Core = new LicenseStore();
                        return false;
                    }
                }
                // Moves the recorded high-water mark forward so the rollback test above has a
                // reference on the next call; the new value stays in memory until a later save.
                ObserveCurrentTime();

                //Do we have an enabled license?
                if (Core.Enabled == false)
                {
                    return false;
                }

                //Have we run a server request yet?
                if (Core.IsSynchronized != true)
                {
                    return false;
                }

                //Is this a trial version?
                if (Core.IsTrial == true)
                {
                    return false;
                }

                //Is the license expired?
                if (IsTimeLimited == true)
                {
                    // Any positive remaining time counts as valid, even a fraction of a minute: a
                    // license expiring at 17:00 is accepted at 16:59:30 (0.5 minutes left) and
                    // rejected at 17:00:00 (exactly 0).
                    if ((Core.Expiration - System.DateTime.Now).TotalMinutes > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
        }

        #endregion

        #region Functions

        /*Saves the default settings for the app*/
        public void SaveDefault()
        {
            // The file with an empty ID is the one the parameterless constructor loads, so each
            // new License created that way starts from the state written here.
            SaveLicenseCore("");
        }


        /*Synchronize with the license server*/
        public void Synchronize()
        {
            Thread WorkerThread;
            // Returns at once; the result arrives later, when the worker replaces Core. If
            // creating or starting the thread throws, the flag is cleared and the failure is
            // swallowed. Calling this while a run is active starts a second thread that waits on
            // SynchronizationLock.
            try
            {
                WorkerThread = new Thread(SynchronizeWork);
                WorkerThread.Name = "License Server Communication " + _ID.ToString();
                //Set before the worker starts, so a caller sees IsSynchronizing as soon as this returns
                _IsSynchronizing = true;
                WorkerThread.Start();
            }
            catch
            {
                _IsSynchronizing = false;
            }
        }


        /// <summary>
        /// Records the latest time observed on this machine
        /// </summary>
        private void ObserveCurrentTime()
        {
            // The recorded time only ever moves forward, because a positive minutes value requires
            // the current time to be later. A null Core is skipped.
            if (Core != null)
            {
                if ((System.DateTime.Now - Core.LatestRecordedTime).Minutes > 0)
                {
                    Core.LatestRecordedTime = System.DateTime.Now;
                }
            }
        }


        /// <summary>
        /// Retrieves the Windows Product ID
        /// </summary>
        /// <returns>The unique identifier for this particular windows set up, or the best available.</returns>
        public string RetrieveWindowsProductID()
        {
            string RegistryValue = "";
                // Falls back through three sources, each accepted only if it is at least three
                // characters long: the registry ProductId, then the C: volume serial, then a fixed
                // GUID string. A missing key or value throws inside this try (rk or the value is
                // null) and leaves the empty string, which moves on to the volume serial.
                try
                {
                    RegistryKey rk;
                    rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion");
                    RegistryValue = rk.GetValue("ProductId").ToString();
                    rk.Close();
                }
                catch
                {
                    //Unfortunately, this registry key is not present everywhere. While it is the optimal value
                    //from everything we have seen, it is not available on all test machines
                }
            //What in the world?!
            if (RegistryValue.Length < 3)
            {
                // If the volume query does not fill the serial, it stays 0 and comes back as "0".
                // Its single character fails the next length test, so the fixed string is used.
                RegistryValue = GetVolumeSerialNumber("c");
             }
            if (RegistryValue.Length < 3)
            {
                RegistryValue = "da6cecd2-4aff-437c-9a07-94d89db6d42e";
            }
            return RegistryValue;
        }


        /// <summary>
        /// Gets the string volume serial number from the requested drive
        /// </summary>
        /// <param name="DriveLetter">Drive Letter Required</param>
        /// <returns></returns>
        public string GetVolumeSerialNumber(string DriveLetter)
        {
            uint serialNum = 0;
            uint maxCompLen = 0;
            StringBuilder volLabel = new StringBuilder(256);
            uint volFlags = 0;
            StringBuilder fs = new StringBuilder(256);

            // Turns a bare letter such as "c" into the root path "c:\" that the API expects.
            DriveLetter = DriveLetter + ":\\";

            long Ret = GetVolumeInformation(
                DriveLetter, volLabel, (uint)volLabel.Capacity, ref serialNum, ref maxCompLen, ref volFlags, fs, (uint)fs.Capacity
            );
            // The serial is rendered as an unsigned decimal string.
            return Convert.ToString(serialNum);
        }
        #endregion


        #region Core Methods
        /*Save the local file*/
        private void SaveLicenseCore(string UniqueID)
        {
            try
            {
                // Files live in a licenses folder under application data, named TelreVia followed
                // by the ID, so an empty ID gives the default file and a GUID gives an instance
                // file.
                if(!(Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\licenses")))
                {
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\licenses");
                }

                // FileMode.Create truncates an existing file, so each save fully replaces the
                // previous content.
                FileStream fs = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\licenses\\TelreVia" + UniqueID.ToString(), FileMode.Create);

                // The serializer is built from Core's runtime type, so Core must be non-null
                // before any save; the XML is encrypted whole before anything is written to the
                // file.
                XmlSerializer xs = new XmlSerializer(Core.GetType());
                MemoryStream DecryptedStream = new MemoryStream();
                xs.Serialize(DecryptedStream, Core);
                byte[] EncryptedData = EncryptTripleDES("LICENSE_FILE_KEY", DecryptedStream);
                fs.Write(EncryptedData, 0, EncryptedData.Length);
                fs.Close();
            }
            catch(Exception e)
            {
                throw(e);
            }
        }


        //Restores the license according to the passed unique ID if available
        //All IDs starting with a blank string ("") have higher precedence than the instance Guid
        //of the license itself.
        private void RestoreLicenseCore(string UniqueID)
        {
             FileStream fs = null;
            // Any error here (an unreadable file, failed decryption or bad XML) propagates out to
            // the constructor, so a License cannot be built over a corrupt file. The stream is
            // closed in every case.
            try
            {
               
                //Get our location for the file
                string FileLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\licenses\\TelreVia" + UniqueID.ToString();

                 //Do we find the file?
                if (File.Exists(FileLocation))
                {
                    //If our core license store isn't initialized (and it should be, but who knows?), then initialize it.
                    if (Core == null)
                    {
                        // This temporary store exists only so that Core.GetType() below can build
                        // the serializer; it is replaced by the deserialized record.
                        Core = new LicenseStore();
                    }
                 
                    //Open the file stream for our license file
                    fs = File.OpenRead(FileLocation);
                    
                    //Initialize a byte array at the desired length (nasty cast)
                    byte[] b = new byte[fs.Length];
                    
                    //Read the entire stream to the byte array
                    fs.Read(b, 0, (int)fs.Length);
                    //Initialize a memory stream to pass data in
                    MemoryStream PassedStream = new MemoryStream(b);
                    //Initialize the serializer at the core's specific type
                    XmlSerializer xs = new XmlSerializer(Core.GetType());
                    //Decrypt the inbound license file
                    MemoryStream DecryptedStream = new MemoryStream(DecryptTripleDES("LICENSE_FILE_KEY", PassedStream));
                    //Enter the cast license store object
                    LicenseStore CastStreamToCore = (LicenseStore)xs.Deserialize(DecryptedStream);
                    //Set our core
                    Core = CastStreamToCore;
                    // A stored record with no key sets CurrentKey to an empty string. The
                    // missing-file branch does not touch CurrentKey, so there it keeps its earlier
                    // value, null for a new object.
                    if (Core.ActivationKey != null)
                    {
                        CurrentKey = Core.ActivationKey.ToString();
                    }
                    else
                    {
                        CurrentKey = "";
                    }
                 }
                else
                {
                    //If the file doesn't exit, make a new core store
                    Core = new LicenseStore();

                    //Save the core
                    SaveLicenseCore(_ID.ToString());
                }
            }
            catch (Exception e)
            {
                throw(e);
            }
            finally
            {
                //Close the file stream
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        #endregion

        #region Authentication Routines
        private void SynchronizeWork()
        {
            // The lock serializes overlapping Synchronize calls so two responses never interleave
            // their assignment to Core and their saves; the property getters do not take it.
            lock (SynchronizationLock)
            {
                // Any exception in the run is swallowed. If it happens before Core is assigned,
                // the previous record stays in force.
                try
                {
                    // Set again inside the lock, so a run that was waiting reports itself after
                    // the earlier run's finally block has cleared the flag.
                    _IsSynchronizing = true;
                    //Get encrypted web response
                    String EncryptedResponse = GetEncryptedResponse(CurrentKey);

                    //Decrypt that mutha!
                    MemoryStream UnencryptedResponse = new MemoryStream(Encoding.ASCII.GetBytes(TelreViaQuickDecrypt(EncryptedResponse, TelreViaQuickEncryptionKey(CurrentKey)).ToCharArray()));

                    
                    //Convert the current, encrypted String to a license store
                    LicenseStore RetrievedServerLicense = DeserializeToLicenseStore(UnencryptedResponse);
                    
                    //Be sure it's not 1 PM in one timezone, and 11 PM in another
                    if ((RetrievedServerLicense.MinimumRequiredLocalTime - System.DateTime.Now).TotalMinutes > 0
                        && RetrievedServerLicense.IsTimeLimited == true)
                    {
                        // Example: if the server requires local time of at least 14:00 and the
                        // clock reads 13:00, the span is 60 minutes positive and a time-limited
                        // license is disabled with code L1.
                        RetrievedServerLicense.Enabled = false;
                        RetrievedServerLicense.ServerCode = "L1";
                    }

                    //Is anobody trying to cheat the system?
                    if ((System.DateTime.Now - RetrievedServerLicense.MinimumRequiredLocalTime.AddHours(48)).TotalMinutes > 0
                         && RetrievedServerLicense.IsTimeLimited == true)
                    {
                        // Together with the L1 check, this keeps a time-limited license enabled
                        // only while the local clock lies between the minimum time and 48 hours
                        // after it. At the minimum plus 49 hours the span is 60 minutes positive,
                        // so code L2 is set.
                        RetrievedServerLicense.Enabled = false;
                        RetrievedServerLicense.ServerCode = "L2";
                    }

                    //Update the core bits
                    Core = RetrievedServerLicense;
                    // Saved to both the instance file and the default file, so new parameterless
                    // License objects start from the synchronized record.
                    SaveLicenseCore(_ID.ToString()); 
                    SaveLicenseCore("");

                    //Update our observations
                    ObserveCurrentTime();
                }
                catch (Exception)
                {
                }
                finally
                {
                    _IsSynchronizing = false;
                }
            }
        }

        private String GetEncryptedResponse(string Key)
        {
            //Initialize web service request strings
            string ProductID = RetrieveWindowsProductID();
            // The request is a GET carrying the key, the machine identifier and their checksum as
            // query parameters k, p and y.
            String PostData = "http://www.licensing-server.example/scripts/x.php?k=" + Key + "&p=" + ProductID + "&y=" + ValidationChecksum(Key, ProductID);


            //Retrieve the encrypted request strong
            WebRequest wr = WebRequest.Create(PostData);
            // GetResponse throws on network and HTTP errors, and that exception ends up in
            // SynchronizeWork's catch.
            WebResponse wresp = wr.GetResponse();
            // The body is decoded as code page 1252 and then passed through ASCII bytes, so any
            // character above 127 becomes '?'. A base64 body is pure ASCII and passes through
            // unchanged.
            Encoding enc = System.Text.Encoding.GetEncoding(1252);
            StreamReader loResponseStream = new StreamReader(wresp.GetResponseStream(), enc);
            String EncryptedResponse = loResponseStream.ReadToEnd();
            MemoryStream ResponseFromServer = new MemoryStream(Encoding.ASCII.GetBytes(EncryptedResponse));
            return Encoding.ASCII.GetString(ResponseFromServer.ToArray());
        }

        /// <summary>
        /// Reverses EncryptTripleDES: both derive the same padded key and fixed IV, which is what
        /// lets RestoreLicenseCore read what SaveLicenseCore wrote.
        /// </summary>
        public byte[] DecryptTripleDES(string Key, MemoryStream EncryptedStream)
        {

            //Convert the decryption key to a 192bit (24 char) key.
            //Fill in the key with a 'T' character whenever we need to grow the key.
            byte[] DecryptedKey = Encoding.ASCII.GetBytes(Key.PadRight(24, "T".ToCharArray()[0]));


            byte[] DecryptedIV = Encoding.ASCII.GetBytes("IV_PLACEHOLDER_24_CHARS_");

            TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
            ICryptoTransform Decrypton = DES.CreateDecryptor(DecryptedKey, DecryptedIV);

            MemoryStream WorkingStream = new MemoryStream();
            CryptoStream cs = new CryptoStream(WorkingStream, Decrypton, CryptoStreamMode.Write);
            // The whole input is written at once. FlushFinalBlock then processes the last block
            // and checks its padding, so damaged data or a wrong key typically throws a
            // CryptographicException.
            cs.Write(EncryptedStream.ToArray(), 0, (int)EncryptedStream.Length);

            cs.FlushFinalBlock();
            cs.Close();

            return (WorkingStream.ToArray());

        }

        public byte[] EncryptTripleDES(string Key, MemoryStream Plaintext)
        {

            //Convert the encryption key to a 192bit (24 char) key.
            //Fill in the key with a 'T' character whenever we need to grow the key.
            byte[] DecryptedKey = Encoding.ASCII.GetBytes(Key.PadRight(24, "T".ToCharArray()[0]));


            byte[] DecryptedIV = Encoding.ASCII.GetBytes("IV_PLACEHOLDER_24_CHARS_");

            TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
            ICryptoTransform Decrypton = DES.CreateEncryptor(DecryptedKey, DecryptedIV);

            MemoryStream WorkingStream = new MemoryStream();
            CryptoStream cs = new CryptoStream(WorkingStream, Decrypton, CryptoStreamMode.Write);
            // FlushFinalBlock pads the final 8-byte block, so the output length is the input
            // length rounded up to the next multiple of 8, with a full extra block when it is
            // already aligned: 20 bytes become 24, and 24 become 32.
            cs.Write(Plaintext.ToArray(), 0, (int)Plaintext.Length);

            cs.FlushFinalBlock();
            cs.Close();

            return (WorkingStream.ToArray());

        }

        /*Returns a license store from the serialized XML returned by the server*/
        private LicenseStore DeserializeToLicenseStore(MemoryStream UnencryptedResponse)
        {
            // Builds the serializer from Core's runtime type, so Core must already be set, which
            // the constructors ensure. A reply that is not LicenseStore XML throws here.
            XmlSerializer xs = new XmlSerializer(Core.GetType());
            LicenseStore CastStreamToCore = (LicenseStore)xs.Deserialize(UnencryptedResponse);
            return CastStreamToCore;
        }

        /*Replaces characters of the PlainText with the respective characters of the encryption key through XOR-shifting*/
        /*The returned string is base64 encoded*/
        public string TelreViaQuickEncrypt(String PlainText, String Key)
        {
            StringBuilder ModifiedText = new StringBuilder(PlainText.Length);

            for (int i = 0; i < PlainText.Length; i++)
            {
                // Each character is XORed with the key character GetKeyValue picks for its
                // position. Because XOR undoes itself, TelreViaQuickDecrypt with the same key
                // restores the text: 'A' (65) at position 0 meets 'F' (70), giving 7, and 7 XOR 70
                // gives back 65.
                ModifiedText.Append(ModifyByte(ref PlainText, i, GetKeyValue(Key, i)));
            }

            return (Convert.ToBase64String(Encoding.ASCII.GetBytes(ModifiedText.ToString())));
        }

        /*Replaces characters of the Cipher Text with the respective characters of the encryption key through XOR-shifting*/
        /*The cipher text is expected to be base64 encoded*/
        public string TelreViaQuickDecrypt(String CipherText, String Key)
        {
            // The base64 layer is removed first, so the XOR runs over the same characters the
            // encryptor produced; input that is not valid base64 throws FormatException.
            CipherText = Encoding.ASCII.GetString(Convert.FromBase64String(CipherText));
            StringBuilder PlainText= new StringBuilder(CipherText.Length);

            for (int i = 0; i < CipherText.Length; i++)
            {
                PlainText.Append(ModifyByte(ref CipherText, i, GetKeyValue(Key, i)));
            }
            return (PlainText.ToString());
        }

        private char GetKeyValue(string OriginalKey, int Location)
        {
            // Example with key "abc": position 0 gives 'F', 1 gives 'b', 2 gives 'c', and 3 wraps
            // to 3 % 3 = 0, giving 'a' rather than 'F'. An empty key sends every position into
            // this branch, where the modulo divides by zero and throws.
            if (Location >= OriginalKey.Length)
            {
                return OriginalKey[Location % (OriginalKey.Length)];
            }
            else
            {
                if (Location > 0)
                {
                    return OriginalKey[Location];
                }
                else
                {
                    return "F"[0];
                }
            }
        }

        /// <summary>
        /// Builds the checksum that accompanies the request string.
        /// </summary>
        /// <returns></returns>
        public string ValidationChecksum(string Key, string ProductID)
        {
            //Scramble the key and the library set
            String StartToChecksum;
            String FirstSalt = "CHECKSUM_SALT_1";
            String SecondSalt = "CHECKSUM_SALT_2";
            String ThirdSalt = "CHECKSUM_SALT_3";

            // The key appears twice, interleaved with the three salts and the product ID, so
            // changing either input changes the digest.
            StartToChecksum  = (Key + FirstSalt + Key + SecondSalt + ProductID + ThirdSalt);

            //Create an MD5 checksum generator
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();

            byte[] data = System.Text.Encoding.UTF8.GetBytes(StartToChecksum);

            //Get our checksum
            data = MD5.ComputeHash(data);

            //Generate our requested string
            StringBuilder sb = new StringBuilder();
            // Each of the 16 MD5 bytes becomes two lowercase hex digits, so the result is always
            // 32 characters.
            foreach (byte CurrentByte in data)
                sb.Append(CurrentByte.ToString("x2").ToLower());

            //Return!
            string pass = sb.ToString();
            return pass;
        }

        private char ModifyByte(ref string WorkingString, int Location, char Value)
        {
            // XOR of two UTF-16 code units always stays within 0 to 65535, so Convert.ToChar never
            // overflows here.
            return (Convert.ToChar(WorkingString[Location] ^ Value));
        }

        /// <summary>
        /// Returns the encryption key generated to pass encrypted data to and from the afore server
        /// </summary>
        /// <returns></returns>
        public string TelreViaQuickEncryptionKey(string BaseKey)
        {
            // SynchronizeWork passes CurrentKey here, so each activation key yields its own XOR
            // key for the server reply. A null or empty base key yields just the suffix, which is
            // still non-empty.
            return BaseKey + "RESPONSE_KEY_SUFFIX";
        }
        #endregion
    }
}
