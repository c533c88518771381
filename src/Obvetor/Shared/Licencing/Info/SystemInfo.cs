/*
 * Reads operating system details: the version string and machine name come straight from
 * Environment, while the serial number and description are queried through WMI from the first
 * Win32_OperatingSystem instance. Both WMI readers share the static lastErrorString. It is set to
 * the exception message on failure and cleared on the next success. Both return null whenever the
 * query or the property read fails.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Security;
using System.Security.Cryptography;

namespace Obvetor.Shared.Licencing.Info
{
    public static class SystemInfo
    {
        private static string lastErrorString;

        /////<summary>
        /////Operation system version
        /////</summary>
        public static string GetOSVersion()
        {          
            return Environment.OSVersion.VersionString;
        }

        /////<summary>
        /////Operation system series number (Product ID)
        /////</summary>
        public static string GetOSSerial()
        {
            string result = null;
            try
            {
                ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
                // Only the first instance is read; if the query yields none, MoveNext is false and
                // null is returned without any message being recorded.
                System.Collections.IEnumerator moc = mc.GetInstances().GetEnumerator();
                if (moc.MoveNext())
                {
                    ManagementObject mo = (ManagementObject)moc.Current;
                    // Get refreshes the object's properties before the indexer reads them; a
                    // missing SerialNumber value makes ToString throw, and the catch turns that
                    // into a null result.
                    mo.Get();
                    result = mo["SerialNumber"].ToString();
                }
            }
            catch (Exception e)
            {
                lastErrorString = e.Message;
                return null;
            }
            // A successful call clears any message left by an earlier failure of either WMI
            // method.
            if (lastErrorString != null)
            {
                lastErrorString = null;
            }
            return result;
        }

        /////<summary>
        /////Computer's network name
        /////</summary>
        public static string GetMachineName()
        {
            return Environment.MachineName;
        }

        /////<summary>
        /////Return operation system information
        /////</summary>
        public static string GetMachineDescription()
        {
            string result = null;
            try
            {
                ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
                System.Collections.IEnumerator moc = mc.GetInstances().GetEnumerator();
                if (moc.MoveNext())
                {
                    ManagementObject mo = (ManagementObject)moc.Current;
                    mo.Get();
                    result = mo["Description"].ToString();
                }
            }
            catch (Exception e)
            {
                lastErrorString = e.Message;
                return null;
            }
            if (lastErrorString != null)
            {
                lastErrorString = null;
            }
            return result;
        }
    }
}
