/*
 * Holds the serialized backup taken by a registry repair and undoes the repair by restoring it.
 * Reverse deserializes the bytes through a binder that accepts only the listed types, then
 * restores the key. If there is no backup, it does nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;

namespace TeldeNo.Core
{
    [Serializable]
    public class RegistryRepair : Repair
    {
        public byte[] BackupFileData { get; set; }

        public RegistryRepair()
        {
            CanBeReversed = true;
        }

        public override void Reverse()
        {
            if (BackupFileData == null)
                return;

            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new BackupTypeBinder();
            MemoryStream memoryStream = new MemoryStream(BackupFileData);
            // A type outside the list makes the binder throw. That exception is not caught here,
            // so it reaches the caller.
            RegistryKeyBackup k = (RegistryKeyBackup)formatter.Deserialize(memoryStream);

            try
            {
                k.Restore();
                Reversed = true;
                ReverseTime = DateTime.Now;
            }
            catch { Reversed = false; }
        }

        private sealed class BackupTypeBinder : SerializationBinder
        {
            private static readonly Type[] AllowedTypes = new Type[]
            {
                typeof(RegistryKeyBackup), typeof(RegistryKeyBackup[]),
                typeof(RegistryKeyBackup.RegistryValue), typeof(RegistryKeyBackup.RegistryValue[]),
                typeof(List<string>), typeof(List<RegistryKeyBackup>), typeof(List<RegistryKeyBackup.RegistryValue>),
                typeof(RegistryValueKind), typeof(string), typeof(string[]), typeof(byte[]), typeof(int), typeof(long)
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Resolves the type from the stream's names without throwing, then accepts it only
                // if it appears in AllowedTypes.
                Type t = Type.GetType(typeName + ", " + assemblyName, false);
                if (t != null && Array.IndexOf(AllowedTypes, t) >= 0)
                    return t;
                throw new SerializationException("Unexpected type in registry backup.");
            }
        }
    }
}
