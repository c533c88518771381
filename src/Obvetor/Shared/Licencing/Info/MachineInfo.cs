using System;
using System.Text;
using System.Security.Cryptography;

namespace Obvetor.Shared.Licencing.Info
{
    /// <summary>
    /// Builds a machine fingerprint from hardware and system identifiers.
    /// </summary>
    public static class MachineInfo
    {        
        /////<summary>
        /////Return hash from several computer hardware's serial number
        /////</summary>
        public static string GetMachineGuid()
        {
            // The result is 32 uppercase hex characters taken from the 16-byte MD5 digest.
            MD5 hasher = MD5.Create();
            
            // Null parts concatenate as empty strings, so a failed WMI query silently changes the
            // fingerprint instead of throwing.
            string srcHash = HardwareInfo.GetMachineUUID() + HardwareInfo.GetMAC() + SystemInfo.GetOSSerial();

            return ByteArrayToString(hasher.ComputeHash(Encoding.ASCII.GetBytes(srcHash)));
        }

        /////<summary>
        /////Convert an array of bytes to string
        /////</summary>
        /////<param name="arrInput">Byte array to convert</param>
        /////<return>string</return>
        private static string ByteArrayToString(byte[] arrInput)
        {
            int i;
            // The capacity is only an initial size; each byte adds two characters, so 16 bytes
            // give 32 characters.
            StringBuilder sOutput = new StringBuilder(arrInput.Length);
            for (i = 0; i < arrInput.Length; i++)
            {
                sOutput.Append(arrInput[i].ToString("X2"));
            }
            return sOutput.ToString();
        }
    }
}
