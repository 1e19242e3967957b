/*
 * Each test writes a small instance file and points WMI_REPOSITORY at it. It then checks what
 * SysBasic returns: the first drive among several, null for absent properties, other classes
 * ignored, an adapter without a MAC skipped, and nulls when nothing matches.
 */
using System;
using System.IO;
using Xunit;

namespace SysBasic.Tests
{
    /// <summary>
    /// Each test points WMI_REPOSITORY at a machine of its own; xunit runs one class's tests in turn
    /// </summary>
    public class SysBasicTests
    {
        private static void UseMachine(string instances)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, instances);
            // The variable is process-wide, so it stays set until the next call replaces it.
            Environment.SetEnvironmentVariable("WMI_REPOSITORY", path);
        }

        [Fact]
        public void GetHDDDetailReadsFirstDrive()
        {
            // There are two drives in file order, and the expected values are those of the first.
            UseMachine("[Win32_DiskDrive]\nModel=A1\nName=D0\nSignature=11\n[Win32_DiskDrive]\nModel=B2\nName=D1\nSignature=22\n");
            DiskData hdd = SysBasic.GetHDDDetail();
            Assert.Equal(("A1", "D0", "11"), (hdd.Model, hdd.Name, hdd.Signature));
        }

        [Fact]
        public void GetHDDDetailKeepsModelAndNameWhenSignatureIsNull()
        {
            UseMachine("[Win32_DiskDrive]\nModel=A1\nName=D0\n");
            DiskData hdd = SysBasic.GetHDDDetail();
            Assert.Equal(("A1", "D0", null), (hdd.Model, hdd.Name, hdd.Signature));
        }

        [Fact]
        public void GetBiosDetailReadsSerialNumber()
        {
            // The Win32_DiskDrive SerialNumber must not leak into the result, since only
            // [Win32_BIOS] instances match the BIOS query.
            UseMachine("[Win32_DiskDrive]\nSerialNumber=WRONG\n[Win32_BIOS]\nSerialNumber=S-9\n");
            Assert.Equal("S-9", SysBasic.GetBiosDetail().SerialNumber);
        }

        [Fact]
        public void GetNetworkAdapterDetailSkipsAdapterWithoutMac()
        {
            // The first adapter has no MACAddress line, so the expected value comes from the
            // second.
            UseMachine("[Win32_NetworkAdapter]\nName=Loopback\n[Win32_NetworkAdapter]\nMACAddress=02:00:00:00:00:01\n");
            Assert.Equal("02:00:00:00:00:01", SysBasic.GetNetworkAdapterDetail().MACAddress);
        }

        [Fact]
        public void MachineWithoutTheClassesGivesNull()
        {
            // Win32_Processor is the only class present, so none of the three queries matches an
            // instance.
            UseMachine("[Win32_Processor]\nName=CPU0\n");
            Assert.Null(SysBasic.GetHDDDetail().Model);
            Assert.Null(SysBasic.GetBiosDetail().SerialNumber);
            Assert.Null(SysBasic.GetNetworkAdapterDetail().MACAddress);
        }
    }
}
