using System;
using System.IO;
using System.Security.Cryptography;
using System.Net;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Threading;

namespace TeldeNo
{
    /// <summary>
    /// Holds one LicenseStore, kept encrypted in the file ApplicationData\licenses\TelreVia plus
    /// the ID text. An empty ID names the shared default file "TelreVia".
    /// </summary>
    public sealed class License
    {
        private LicenseStore Core;     //always contains the status of the license
        private Guid _ID;           //Unique ID of the license
        private string CurrentKey;
        private Object SynchronizationLock = new object();
        private bool _IsSynchronizing;

        //constructors, optionally with a globally unique identifier
        public License()
        {
            _ID = System.Guid.NewGuid();
            // This reads the default file, not a file for the new GUID. If the default file is
            // missing, RestoreLicenseCore saves a fresh store under the new GUID instead.
            RestoreLicenseCore("");
        }
        public License(Guid InID)
        {
            _ID = InID;
            RestoreLicenseCore(_ID.ToString());
        }
        public Guid ID
        {
            get
            {
                return _ID;
            }
        }
        public string Key
        {
            get
            {
                return CurrentKey;
            }
            set
            {
                // A different key throws away all synchronized state. The new store holds only the
                // key and is written at once, so Synchronize must run again to fill it.
                if (CurrentKey != value)
                {
                    Core = new LicenseStore();
                    Core.ActivationKey = value;
                    CurrentKey = value;
                    SaveLicenseCore(_ID.ToString());
                }
            }
        }

        public bool ExistsOnServer
        {
            get
            {
                return Core.ExistsOnServer;
            }
        }
        public DateTime LastSynchronization
        {
            get
            {
                return Core.LastSynchronization;
            }
        }
        public DateTime Expiration
        {
            get
            {
                return Core.Expiration;
            }
        }
        public Boolean IsTimeLimited
        {
            get
            {
                return Core.IsTimeLimited;
            }
        }
        public Boolean IsTrial
        {
            get
            {
                return Core.IsTrial;
            }
        }
        public Boolean IsFullVersion
        {
            get
            {
                return Core.IsFullVersion;
            }
        }
        public Boolean IsSynchronized
        {
            get
            {
                return Core.IsSynchronized;
            }
        }
        public Boolean IsSynchronizing
        {
            get
            {
                return _IsSynchronizing;
            }
        }
        /// <summary>
        /// Reading this has side effects: it may replace Core or move LatestRecordedTime forward,
        /// in memory only, until the next save.
        /// </summary>
        public Boolean PremiumValid
        {
            get
            {
                //see if the time is tampered with
                TimeSpan td = Core.LatestRecordedTime - DateTime.Now;
                // The clock is treated as set back when the last recorded time is over 10 minutes
                // ahead of now. For example, recorded 12:30 and now 12:15 gives 15 minutes, so a
                // time-limited license is cleared and reports false.
                if (td.TotalMinutes > 10 && Core.IsTimeLimited)
                {
                    Core = new LicenseStore();
                    return false;
                }
                else
                    ObserveCurrentTime();

                //is it enabled?
                if (!Core.Enabled)
                    return false;

                //is it synchronized 
                if (!Core.IsSynchronized)
                    return false;

                //check to see if it's a trial license
                if (Core.IsTrial)
                    return false;

                //it's valid, check expiration time
                if (IsTimeLimited)
                    if ((Core.Expiration - DateTime.Now).TotalMinutes > 0)
                        return true;
                    else
                        return false;
                else
                    //it has no expiration, must be valid
                    return true;
            }
        }

        #region Public functions
        //used to create a default license store that's not synchronized with a base key
        public void SaveDefault()
        {
            SaveLicenseCore("");
        }
        public void Synchronize()
        {
            _IsSynchronizing = true;
            if (CurrentKey == "")
                throw new Exception("Activation Key Required For Synchronization");
            Thread t = new Thread(SynchronizeWork);
            t.Start();
        }
        #endregion
        #region Private functions
        private void ObserveCurrentTime()
        {
            //for updating the time checking mechanism
            if (Core != null)
            {
                // Minutes is the minutes component, 0 to 59, not TotalMinutes. A gap of 1 h 30 min
                // counts as 30, and a gap of exactly 2 h counts as 0 and records nothing. The
                // recorded time only moves forward.
                if ((DateTime.Now - Core.LatestRecordedTime).Minutes > 0)
                    Core.LatestRecordedTime = DateTime.Now;
            }
        }
        public string RetrieveWindowsProductID()
        {
            //get your Windows product ID
            string W_ProdID = "";
            try
            {
                RegistryKey hklm = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion");
                W_ProdID = hklm.GetValue("ProductId").ToString();
                hklm.Close();
            }
            catch
            {
                //you failed to detect a windows license key in the registry
            }

            // Fallback order: registry ProductId, then the C: volume serial, then a fixed ID. A
            // failed volume lookup returns "0", whose length of 1 falls through to the fixed ID.
            if (W_ProdID.Length < 3)
                W_ProdID = GetVolumeSerialNumber("c");
            //if all else fails, send this product ID
            if (W_ProdID.Length < 3)
                W_ProdID = "da6cecd2-4aff-437c-9a07-94d89db6d42e";
            return W_ProdID;
        }

        public string GetVolumeSerialNumber(string DriveLetter)
        {
            //This code detects the volume serial ID of the given drive.
            UInt32 serialNum = 0;
            UInt32 serNumLength = 0;
            UInt32 flags = 0;
            StringBuilder volname = new StringBuilder(256);
            StringBuilder fsname = new StringBuilder(256);
            DriveLetter += ":\\";
            long retval = GetVolumeInformation(DriveLetter, volname, (UInt32)volname.Capacity,
                  ref serialNum, ref serNumLength, ref flags, fsname, (UInt32)fsname.Capacity);
            return Convert.ToString(serialNum);
        }
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        private static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer,
                 UInt32 VolumeNameSize, ref UInt32 VolumeSerialNumber, ref UInt32 MaximumComponentLength,
                  ref UInt32 FileSystemFlags, StringBuilder FileSystemNameBuffer, UInt32 FileSystemNameSize);


        private void SaveLicenseCore(string UniqueID)
        {
            //this is where the license is stored on the local machine
            //note first that each LicenseStore Object has its own XML filename assigned in application.dat folder
            FileStream fs = null;
            try
            {
                //point to the file
                string sfile = Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData) + @"\licenses\TelreVia" + UniqueID.ToString();
                if (!Directory.Exists(Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData) + @"\licenses"))
                    Directory.CreateDirectory(Environment.GetFolderPath(
                        Environment.SpecialFolder.ApplicationData) + @"\licenses");
                //create or open the file if it exists
                if (!File.Exists(sfile))
                {
                    //create it if it doesn't exist
                    fs = File.Create(sfile.ToString());
                }
                else
                {
                    // The old file is deleted first because OpenWrite does not truncate. A shorter
                    // new ciphertext would otherwise leave stale trailing bytes that break
                    // decryption.
                    File.Delete(sfile);
                    fs = File.OpenWrite(sfile.ToString());
                }

                //begin encryption, serialize the object and write it out
                //make a serializer object
                XmlSerializer xms = new XmlSerializer(Core.GetType());
                MemoryStream xml_text = new MemoryStream();
                xms.Serialize(xml_text, Core);
                //write encrypted text to file stream
                MemoryStream xml_encrypted = new MemoryStream(EncryptTripleDES(
                    "YOUR_LICENSE_FILE_KEY", xml_text));
                fs.Write(xml_encrypted.ToArray(), 0, (int)xml_encrypted.Length);
                //end encryption procedure
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        private void RestoreLicenseCore(string UniqueID)
        {
            //this is where we restore license from file
            //note first that each LicenseStore Object has its own XML filename assigned in application.dat folder
            FileStream fs = null;
            try
            { 
                //point to the file
                string sfile = Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData) + @"\licenses\TelreVia" + UniqueID.ToString();
                //create or open the file if it exists
                if (File.Exists(sfile))
                {
                    // Core must be non-null here, because the serializer is built from
                    // Core.GetType().
                    if (Core == null)
                        Core = new LicenseStore();
                    //if it exists, restore it
                    fs = File.OpenRead(sfile);
                    Byte[] Encrypted = new Byte[fs.Length];
                    fs.Read(Encrypted, 0, (int)fs.Length);

                    //begin decryption, make a memstream and deserialize the object and write it out to Core
                    MemoryStream FileToEncrypt = new MemoryStream(Encrypted);
                    XmlSerializer MyVortex = new XmlSerializer(Core.GetType());
                    MemoryStream DecryptedFile = new MemoryStream(DecryptTripleDES("YOUR_LICENSE_FILE_KEY", FileToEncrypt));
                    LicenseStore TempObject = (LicenseStore)MyVortex.Deserialize(DecryptedFile);
                    Core = TempObject;
                    //end decryption procedure

                    //setup the key
                    if (Core.ActivationKey != null)
                        CurrentKey = Core.ActivationKey.ToString();
                    else
                        CurrentKey = "";
                }
                else
                {
                    Core = new LicenseStore();
                    // Always saves under _ID, even when the lookup above used the default name.
                    SaveLicenseCore(_ID.ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }
        #endregion
        #region Synchronization
        private void SynchronizeWork()
        {
            //this is the function that threads out the web request for the key server
            object locked;
            // Concurrent Synchronize threads run one at a time, so each one replaces Core and
            // saves it as a whole.
            lock (locked = SynchronizationLock)
            {
                try
                {
                    _IsSynchronizing = true;
                    string EncryptedResponse = GetEncryptedResponse(CurrentKey);
                    MemoryStream ScanReport = new MemoryStream(Encoding.ASCII.GetBytes(TelreViaQuickDecrypt(
                        EncryptedResponse, TelreViaQuickEncryptionKey(CurrentKey)).ToCharArray()));
                    //deserialize the return back into the license and use it
                    LicenseStore TempCore = DeserializeToLicenseStore(ScanReport);

                    //see if the time is tampered with
                    TimeSpan td = TempCore.MinimumRequiredLocalTime - DateTime.Now;
                    // The local clock must lie between MinimumRequiredLocalTime and 48 hours after
                    // it. With a minimum of Monday 10:00, a clock before that gets L1 and one
                    // after Wednesday 10:00 gets L2. Both disable only time-limited licenses.
                    if (td.TotalMinutes > 0 && TempCore.IsTimeLimited)
                    {
                        TempCore.Enabled = false;
                        TempCore.ServerCode = "L1";
                    }

                    //revert if the local time is more than 48 hours past the minimum required local time
                    if ((DateTime.Now - TempCore.MinimumRequiredLocalTime.AddHours(48)).TotalMinutes > 0
                        && TempCore.IsTimeLimited)
                    {
                        TempCore.Enabled = false;
                        TempCore.ServerCode = "L2";
                    }

                    Core = TempCore;
                    // Saved under this ID first, then the same store is copied to the default file
                    // read by the parameterless constructor.
                    SaveLicenseCore(_ID.ToString());
                    
                    //now that the values are updated, save the time on the default, so a new key requires connect
                    SaveLicenseCore("");

                    ObserveCurrentTime();
                }
                catch
                {
                    //connection error.
                }
                finally
                {
                    _IsSynchronizing = false;
                }
            }
        }

        private string GetEncryptedResponse(string Key)
        {
            //gets the raw request back from the server
            string W_ProdID = RetrieveWindowsProductID();
            // The server recomputes the checksum from k and p, so all three values must be sent
            // exactly as they were hashed.
            string RequestUrl = "http://www.license-server.example/scripts/x.php?k=" + Key
                + "&p=" + W_ProdID + "&y=" + ValidationChecksum(Key, W_ProdID);
            WebRequest wr = WebRequest.Create(RequestUrl);
            WebResponse wresp = wr.GetResponse();
            // The body is read as code page 1252 and then re-encoded as ASCII, so any non-ASCII
            // character becomes '?'. A Base64 body passes through unchanged.
            Encoding enc = System.Text.Encoding.GetEncoding(1252); // Windows default Code
            StreamReader loResponseStream = new StreamReader(wresp.GetResponseStream(), enc);
            MemoryStream ReceivedText = new MemoryStream(Encoding.ASCII.GetBytes(loResponseStream.ReadToEnd()));
            return Encoding.ASCII.GetString(ReceivedText.ToArray());
        }

        public byte[] DecryptTripleDES(string Key, MemoryStream EncryptedStream)
        {
            // Keys shorter than 24 characters are right-padded with 'T' to 24 ASCII bytes, the
            // Triple DES key size. Encrypt and decrypt must use the same key, padding and IV, or
            // restoring the file fails.
            byte[] keyBytes = System.Text.Encoding.ASCII.GetBytes(Key.PadRight(24, "T".ToCharArray()[0]));
            byte[] vect = System.Text.Encoding.ASCII.GetBytes("TrX294RtYsFeWlPqzSoeWXA2");

            TripleDESCryptoServiceProvider TripleDes = new TripleDESCryptoServiceProvider();

            ICryptoTransform encryptEngine = TripleDes.CreateDecryptor(keyBytes, vect);
            MemoryStream DecryptedFile = new MemoryStream();
            CryptoStream EncryptingStream = new CryptoStream(DecryptedFile, encryptEngine, CryptoStreamMode.Write);
            EncryptingStream.Write(EncryptedStream.ToArray(), 0, (int)EncryptedStream.Length);
            EncryptingStream.FlushFinalBlock();
            EncryptingStream.Close();
            return DecryptedFile.ToArray();
        }
        public byte[] EncryptTripleDES(string Key, MemoryStream Plaintext)
        {
            byte[] keyBytes = System.Text.Encoding.ASCII.GetBytes(Key.PadRight(24, "T".ToCharArray()[0]));
            byte[] vect = System.Text.Encoding.ASCII.GetBytes("TrX294RtYsFeWlPqzSoeWXA2");

            TripleDESCryptoServiceProvider TripleDes = new TripleDESCryptoServiceProvider();

            ICryptoTransform encryptEngine = TripleDes.CreateEncryptor(keyBytes, vect);
            MemoryStream MyEncryptedFile = new MemoryStream();
            CryptoStream EncryptingStream = new CryptoStream(MyEncryptedFile, encryptEngine, CryptoStreamMode.Write);
            EncryptingStream.Write(Plaintext.ToArray(), 0, (int)Plaintext.Length);
            EncryptingStream.FlushFinalBlock();
            EncryptingStream.Close();
            return MyEncryptedFile.ToArray();
        }

        private LicenseStore DeserializeToLicenseStore(MemoryStream UnencryptedResponse)
        {
            // Depends on Core being non-null for its type.
            XmlSerializer mySerializer = new XmlSerializer(Core.GetType());
            LicenseStore xmlPayload = (LicenseStore)mySerializer.Deserialize(UnencryptedResponse);
            return xmlPayload;
        }

        #endregion
        #region The Stupid Encryption Algorithm
        /// <summary>
        /// XOR is its own inverse, so QuickDecrypt with the same key reverses this. The round trip
        /// holds only while every XOR result stays within 0 to 127, because ASCII encoding turns
        /// higher values into '?'.
        /// </summary>
        public string TelreViaQuickEncrypt(string PlainText, string Key)
        {
            StringBuilder bx = new StringBuilder(PlainText.Length);
            for (int i = 0; i < PlainText.Length; i++)
            {
                bx.Append(ModifyByte(ref PlainText, i, GetKeyValue(Key, i)));
            }
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(bx.ToString()));
        }
        public string TelreViaQuickDecrypt(string CipherText, string Key)
        {
            CipherText = System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(CipherText));
            StringBuilder bx = new StringBuilder(CipherText.Length);
            for (int i = 0; i < CipherText.Length; i++)
            {
                bx.Append(ModifyByte(ref CipherText, i, GetKeyValue(Key, i)));
            }
            return bx.ToString();
        }
        /// <summary>
        /// Position 0 always yields 'F', and positions at or past the key length wrap around. With
        /// key "ABC", positions 0 to 4 give F, B, C, A, B. An empty key fails with a divide-by-zero
        /// at position 0.
        /// </summary>
        private char GetKeyValue(string OriginalKey, int Location)
        {
            if (Location >= OriginalKey.Length)
                return OriginalKey[Location % OriginalKey.Length];
            else
                if (Location > 0)
                return OriginalKey[Location];
            return "F"[0];
        }
        public string ValidationChecksum(string Key, string ProductID)
        {
            //generates the client request checksum which is validated by the server to make sure
            //key has not been tampered
            string HashMe;
            string First = "YOUR_CHECKSUM_SALT_1";
            string Second = "YOUR_CHECKSUM_SALT_2";
            string Third = "YOUR_CHECKSUM_SALT_3";
            // The order Key, First, Key, Second, ProductID, Third must match the server. The
            // result is 32 lowercase hex characters.
            HashMe = Key + First + Key + Second + ProductID + Third;

            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            byte[] bs = System.Text.Encoding.UTF8.GetBytes(HashMe);
            bs = x.ComputeHash(bs);
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            foreach (byte b in bs)
            {
                s.Append(b.ToString("x2").ToLower());
            }
            string OutputKey = s.ToString();
            return OutputKey;
        }
        private char ModifyByte(ref string WorkingString, int Location, char Value)
        {
            //for key validation
            return Convert.ToChar(WorkingString[Location] ^ Value);
        }
        public string TelreViaQuickEncryptionKey(string BaseKey)
        {
            // The server must append the same suffix when encrypting its response.
            return BaseKey + "YOUR_RESPONSE_KEY_SUFFIX";
        }
        #endregion
    }
}
