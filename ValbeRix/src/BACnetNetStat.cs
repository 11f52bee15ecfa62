using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace ValbeRix
{
    /// <summary>
    /// Finds another process that holds the local BACnet UDP port, from the socket tables of the
    /// system (/proc/net/udp and /proc/net/udp6 with each process's /proc/[pid]/fd links). Where
    /// the system has no such tables, nothing is found.
    /// </summary>
    internal static class BACnetNetStat
    {
        /// <summary>
        /// Name of a process other than this one bound to the UDP port on the address (or on any
        /// address), or null when there is none.
        /// </summary>
        public static string FindOtherProcess(string ipAddress, int port)
        {
            IPAddress address = IPAddress.Parse(ipAddress);
            HashSet<string> inodes = new HashSet<string>();
            foreach (string table in new[] { "/proc/net/udp", "/proc/net/udp6" })
            {
                if (!File.Exists(table))
                    continue;
                string[] lines = File.ReadAllLines(table);
                for (int i = 1; i < lines.Length; i++)
                {
                    // sl local_address rem_address st tx_queue:rx_queue tr:tm->when retrnsmt uid timeout inode
                    string[] cols = lines[i].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (cols.Length < 10)
                        continue;
                    string[] local = cols[1].Split(':');
                    if (int.Parse(local[1], NumberStyles.HexNumber) != port)
                        continue;
                    byte[] ip = new byte[local[0].Length / 2];
                    for (int b = 0; b < ip.Length; b += 4)
                    {
                        // each 32-bit word is written in host (little-endian) order
                        uint word = uint.Parse(local[0].Substring(b * 2, 8), NumberStyles.HexNumber);
                        BitConverter.GetBytes(word).CopyTo(ip, b);
                    }
                    IPAddress bound = new IPAddress(ip);
                    if (bound.Equals(address) || bound.Equals(IPAddress.Any) || bound.Equals(IPAddress.IPv6Any))
                        inodes.Add("socket:[" + cols[9] + "]");
                }
            }
            if (inodes.Count == 0)
                return null;

            int ownId = Process.GetCurrentProcess().Id;
            foreach (string procDir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(procDir), out pid) || pid == ownId)
                    continue;
                try
                {
                    foreach (string fd in Directory.GetFiles(Path.Combine(procDir, "fd")))
                    {
                        string target = readLink(fd);
                        if (target != null && inodes.Contains(target))
                            return File.ReadAllText(Path.Combine(procDir, "comm")).Trim();
                    }
                }
                catch (UnauthorizedAccessException) { }
                catch (IOException) { }
            }
            return null;
        }

        [DllImport("libc", EntryPoint = "readlink", SetLastError = true)]
        private static extern int readlink(string path, byte[] buffer, int size);

        private static string readLink(string path)
        {
            byte[] buffer = new byte[256];
            int n = readlink(path, buffer, buffer.Length);
            return n < 0 ? null : Encoding.UTF8.GetString(buffer, 0, n);
        }
    }
}
