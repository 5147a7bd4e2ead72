// Stand-in for ZENLIB.HddIslemleri of the maker's own library ZENLIB (not served): GetPrimaryHddInfo, the
// serial number of this machine's primary disk, read from Linux sysfs / the udev database (Mono on Linux).
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace ZENLIB
{
    public class HddIslemleri
    {
        // The serial of the first fixed physical disk (by kernel name) that reports one; "" when none can be read.
        public string GetPrimaryHddInfo()
        {
            if (!Directory.Exists("/sys/block")) return "";
            var disks = Directory.GetDirectories("/sys/block")
                .Where(d => Directory.Exists(Path.Combine(d, "device")))            // no loop, ram, zram, dm, md
                .Where(d => Read(Path.Combine(d, "removable")) != "1")
                .OrderBy(d => Path.GetFileName(d), StringComparer.Ordinal);
            foreach (string disk in disks)
            {
                string serial = Read(Path.Combine(disk, "device", "serial"));           // NVMe, some SCSI
                if (serial == "") serial = Read(Path.Combine(disk, "serial"));            // virtio
                if (serial == "") serial = ReadVpdSerial(Path.Combine(disk, "device", "vpd_pg80")); // SCSI/SATA
                if (serial == "") serial = ReadUdevSerial(Read(Path.Combine(disk, "dev")));
                if (serial != "") return serial;
            }
            return "";
        }

        static string Read(string path)
        {
            try { return File.Exists(path) ? File.ReadAllText(path).Trim('\0', ' ', '\n', '\r', '\t') : ""; }
            catch (Exception) { return ""; }
        }

        // SCSI VPD page 0x80 (unit serial number): a 4-byte header, then the serial in ASCII.
        static string ReadVpdSerial(string path)
        {
            try
            {
                if (!File.Exists(path)) return "";
                byte[] page = File.ReadAllBytes(path);
                return page.Length > 4 ? Encoding.ASCII.GetString(page, 4, page.Length - 4).Trim('\0', ' ') : "";
            }
            catch (Exception) { return ""; }
        }

        // udev's record of the device ("major:minor"), line E:ID_SERIAL_SHORT=...
        static string ReadUdevSerial(string majorMinor)
        {
            string line = Read("/run/udev/data/b" + majorMinor).Split('\n')
                .FirstOrDefault(l => l.StartsWith("E:ID_SERIAL_SHORT=", StringComparison.Ordinal));
            return line == null ? "" : line.Substring("E:ID_SERIAL_SHORT=".Length).Trim();
        }
    }
}
