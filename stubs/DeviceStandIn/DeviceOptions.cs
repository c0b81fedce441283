// A stand-in for the multifunction device (not the device's own code): its settings, from the command line or a test.
using System;
using System.Collections.Generic;

namespace DeviceStandIn
{
    /// <summary>What the stand-in device is and who may log in to it.</summary>
    public class DeviceOptions
    {
        public string UserName = "admin";
        public string Password = "admin";
        public string Email = "admin@device.local";
        /// <summary>ADMINISTRATOR, DEFAULT_ADMINISTRATOR or USER.</summary>
        public string AccessLevel = "ADMINISTRATOR";
        /// <summary>off, local or network.</summary>
        public string Auth = "local";
        public string ModelName = "StandIn MFP";
        public string Version = "1.0";
        public string ReleaseDate = "2026-12-01";
        public int Port = 9090;
        /// <summary>HTTPS ports; the controllers fix 8083 (HP) and 9091 (SE).</summary>
        public List<int> HttpsPorts = new List<int> { 8083, 9091 };
        /// <summary>SE: the first N get_service_information calls answer DEEP_SLEEP_NOW_ERROR.</summary>
        public int DeepSleep = 0;
        /// <summary>SE: scan_original_dp_auto_detect_original_size, ON or OFF.</summary>
        public string AutoDetect = "ON";
        /// <summary>SE: original_size_selection of the SCAN job setting.</summary>
        public string OriginalSize = "A4";
        /// <summary>SE: how many items the home menu's main area holds.</summary>
        public int HomeMenuCapacity = 8;

        public static DeviceOptions Parse(string[] args)
        {
            DeviceOptions o = new DeviceOptions();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--user": o.UserName = v; break;
                    case "--password": o.Password = v; break;
                    case "--email": o.Email = v; break;
                    case "--access-level": o.AccessLevel = v; break;
                    case "--auth": o.Auth = v; break;
                    case "--model": o.ModelName = v; break;
                    case "--version": o.Version = v; break;
                    case "--port": o.Port = int.Parse(v); break;
                    case "--https-ports": o.HttpsPorts = v.Length == 0 ? new List<int>() : new List<int>(Array.ConvertAll(v.Split(','), int.Parse)); break;
                    case "--deep-sleep": o.DeepSleep = int.Parse(v); break;
                    case "--auto-detect": o.AutoDetect = v; break;
                    case "--original-size": o.OriginalSize = v; break;
                    case "--home-menu-capacity": o.HomeMenuCapacity = int.Parse(v); break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            return o;
        }
    }
}
