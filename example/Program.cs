/*
 * Fetches the disk, BIOS and network adapter details once each through SysBasic, then writes five
 * labelled fields to the console.
 */
using System;

namespace SysBasic.Example
{
    /// <summary>
    /// Prints this machine's hardware details, each field on its own line
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            DiskData hdd = SysBasic.GetHDDDetail();
            BIOSData bios = SysBasic.GetBiosDetail();
            NetworkAdapterData NetAdp = SysBasic.GetNetworkAdapterDetail();
            // A null field prints as its label alone, because string concatenation treats a null
            // operand as empty.
            Console.WriteLine("HDD Model: " + hdd.Model);
            Console.WriteLine("HDD Name: " + hdd.Name);
            Console.WriteLine("HDD Signature: " + hdd.Signature);
            Console.WriteLine("BIOS SerialNumber: " + bios.SerialNumber);
            Console.WriteLine("MAC Address: " + NetAdp.MACAddress);
        }
    }
}
