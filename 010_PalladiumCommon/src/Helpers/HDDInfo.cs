/*
 * Returns a hardware code for the machine: the manufacturer serial number of the physical disk
 * that holds the Windows folder, or the machine name when no serial can be found. WMI links each
 * physical disk through its partitions to its logical drive letters, and that map gives the disk
 * behind the Windows drive. The physical media list is then searched for that disk's serial. Any
 * exception on the way, including the one thrown deliberately for a blank serial, ends in the
 * machine-name fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace Palladium.Common.Helpers
{
    public class HDDInfo
    {
        public string GetSerialOrName()
        {
            string result = "";

            try
            {

                // Keeps the drive letter and colon of the Windows folder, e.g. "C:" from
                // "C:\Windows", as the key looked up in driveInfo.
                string rootDrive = Environment.GetEnvironmentVariable("windir").Substring(0, 2);

                Dictionary<string, string> driveInfo = new Dictionary<string, string>();

                //get the win logical drive to physical drive name

                foreach (ManagementObject managementObject in new
                        System.Management.ManagementObjectSearcher("select DeviceID, MediaType, InterfaceType from Win32_DiskDrive").Get())
                {

                    foreach (ManagementObject associatedDisk in new
                        ManagementObjectSearcher(string.Format("associators of {0} where AssocClass = Win32_DiskDriveToDiskPartition",
                        "{Win32_DiskDrive.DeviceID='" + managementObject["DeviceID"] + "'}")).Get())
                    {
                        if (associatedDisk != null)
                        {
                            foreach (ManagementObject mg in new
                                ManagementObjectSearcher(string.Format("associators of {0} where AssocClass= Win32_LogicalDiskToPartition",
                                @"{Win32_DiskPartition.DeviceID='" + associatedDisk["DeviceID"] + @"'}")).Get())
                            {
                                if (mg != null)
                                {
                                    ManagementObject d = new
                                     ManagementObjectSearcher("select DeviceID from Win32_LogicalDisk where Name='" + mg["Name"] + "'").Get().
                                    OfType<ManagementObject>().First();

                                    // Each logical drive ID (such as "C:") is mapped to its
                                    // physical disk's ID. Add throws on a repeated key, which also
                                    // leads to the fallback.
                                    driveInfo.Add((string)d["DeviceID"], (string)managementObject["DeviceID"]);
                                }
                            }

                        }
                    }
                }


                string physicaldrive = string.Empty;
                // If the root drive is not in the map, physicaldrive stays null and the Trim call
                // below throws into the fallback at the first media entry.
                driveInfo.TryGetValue(rootDrive, out physicaldrive);

                //get the manufacturer serial number
                var mos = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");

                foreach (ManagementObject mo in mos.Get())
                {
                    // Win32_PhysicalMedia's Tag holds the same physical disk ID that the map
                    // stores as values, which ties the serial to the Windows disk.
                    if (Convert.ToString(mo["Tag"]).Trim() == physicaldrive.Trim())
                    {

                        if (mo["SerialNumber"] != null)
                        {
                            result = mo["SerialNumber"].ToString().Trim();

                            if (result.Length > 0)
                            {
                                break;
                            }

                        }
                    }
                }
                // Throwing here reuses the catch block, so a blank serial ends the same way as a
                // failed query.
                if (result.Length == 0)
                {
                    throw new Exception("Hardware Code is blank");
                }
            }
            catch (Exception)
            {
                result = Environment.MachineName;
            }

            return result;
        }
    }
}
