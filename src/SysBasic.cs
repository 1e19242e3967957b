/*
 * Reads hardware identifiers from the local machine through WMI queries: the first disk drive's
 * model, name and signature, the BIOS serial number, and the first network adapter MAC address
 * found. Each method builds its own scope and query, reads only the first usable result, and
 * returns a default struct on any exception. The methods share no state and can be called in any
 * order.
 */
using System.Management;

namespace SysBasic
{
    public class SysBasic
    {
        /// <summary>
        /// HDD Hardware Detailes : Model,Signature,Name
        /// </summary>
        /// <returns>Returns HDD Hardware Detailes : Model,Signature,Name</returns>
        public static DiskData GetHDDDetail()
        {
            // Any exception from the query or the property reads is swallowed and yields an empty
            // DiskData whose fields are all null.
            try
            {
                ConnectionOptions co = new ConnectionOptions();
                // A ManagementScope built without a path targets the local machine's default WMI
                // namespace.
                ManagementScope ms = new ManagementScope();
                ObjectQuery oq = new ObjectQuery("SELECT DeviceID,Model,Signature,Name FROM Win32_DiskDrive");
                using ManagementObjectSearcher mos = new ManagementObjectSearcher(ms, oq);
                using ManagementObjectCollection moc = mos.Get();
                DiskData hdd= new DiskData();

                // Only the first disk in WMI enumeration order is read, because of the break; if
                // no disk is returned, every field of hdd stays null.
                foreach (ManagementObject mo in moc)
                {
                    // A null property, such as the Signature of a GPT disk, stays null; the
                    // other fields are still read.
                    hdd.Model = mo["Model"]?.ToString();
                    hdd.Name = mo["Name"]?.ToString();
                    hdd.Signature = mo["Signature"]?.ToString();
                    break;
                }
                return hdd;
            }
            catch
            {
                return new DiskData();
            }
        }

        /// <summary>
        /// Bios Hardware Detailes : SerialNumber
        /// </summary>
        /// <returns>Returns Bios Hardware Detailes : SerialNumber</returns>
        public static BIOSData GetBiosDetail()
        {
            try
            {
                ConnectionOptions co = new ConnectionOptions();
                ManagementScope ms = new ManagementScope();
                ObjectQuery oq = new ObjectQuery("SELECT SerialNumber FROM Win32_BIOS");
                using ManagementObjectSearcher mos = new ManagementObjectSearcher(ms, oq);
                using ManagementObjectCollection moc = mos.Get();
                BIOSData bios = new BIOSData();

                foreach (ManagementObject mo in moc)
                {
                    
                    // If SerialNumber is null, ToString throws, and the catch below returns an
                    // empty BIOSData.
                    bios.SerialNumber = (string)mo["SerialNumber"].ToString();
                    break;
                }
                return bios;
            }
            catch
            {
                return new BIOSData();
            }
        }

        public static NetworkAdapterData GetNetworkAdapterDetail()
        {
            try
            {
                ConnectionOptions co = new ConnectionOptions();
                ManagementScope ms = new ManagementScope();
                ObjectQuery oq = new ObjectQuery("SELECT MacAddress FROM Win32_NetworkAdapter");
                using ManagementObjectSearcher mos = new ManagementObjectSearcher(ms, oq);
                using ManagementObjectCollection moc = mos.Get();
                NetworkAdapterData NetAdp = new NetworkAdapterData();

                foreach (ManagementObject mo in moc)
                {
                    // Adapters whose MacAddress is null are skipped, and the first adapter with a
                    // value wins; if none has one, MACAddress stays null.
                    if (mo["MacAddress"] != null)
                    {
                        NetAdp.MACAddress = (string)mo["MacAddress"].ToString();
                        break;
                    }
                }
                return NetAdp;
            }
            catch
            {
                return new NetworkAdapterData();
            }
        }
    }

    /// <summary>
    /// HDD Hardware Detailes
    /// </summary>
    public struct DiskData
    {
        /// <summary>
        /// Each field holds the WMI property as text and is null when the property was null, no row
        /// matched, or the query failed.
        /// </summary>
        public string Model;
        public string Signature;
        public string Name;
    }

    /// <summary>
    /// Bios Hardware Detailes
    /// </summary>
    public struct BIOSData
    {
        /// <summary>
        /// This is null when no BIOS row was returned or the read failed.
        /// </summary>
        public string SerialNumber;
    }
    /// <summary>
    /// NetworkAdapter
    /// </summary>
    public struct NetworkAdapterData
    {
        /// <summary>
        /// This holds the MAC text exactly as WMI reports it, or null when no adapter had one.
        /// </summary>
        public string MACAddress;
    }
}
