/*
 * Looks for NDI sources on the network for about six seconds and turns each one into a DeviceList
 * entry holding a short name, a host and the full source name. The code initializes the NDI
 * library, creates a finder, polls it in a loop, and then destroys both the finder and the library
 * before it returns. If initialization fails, an empty list comes back at once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;

namespace CameraController
{
    internal class NDISearch
    {
        public static List<DeviceList> NDI_finder()
        {
            List<DeviceList> deviceList = new List<DeviceList>();

            if (!NewTek.NDIlib.initialize())
            {
                Console.WriteLine("Cannot run NDI");
                return deviceList;
            }
            IntPtr groups = IntPtr.Zero;
            IntPtr extraIps = IntPtr.Zero;

            // 創建的discovery物件
            NewTek.NDIlib.find_create_t discoveryObject = new NewTek.NDIlib.find_create_t()
            {
                p_groups = groups,
                show_local_sources = true,
                p_extra_ips = extraIps,
            };
            // Local sources are included. With no groups or extra IPs set, the finder uses its
            // defaults.
            var noScanFind = NewTek.NDIlib.find_create_v2(ref discoveryObject); // 創建找尋物件

            if (groups != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(groups);
            }
            if (extraIps != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(extraIps);
            }
            Debug.Assert(noScanFind != IntPtr.Zero, "Failed to create NDI find instance.");

            var start = DateTime.Now;
            // 0.1 minutes is six seconds. Each wait below can block for up to 5000 ms, so the loop
            // can run past six seconds by up to one wait.
            while (DateTime.Now - start < TimeSpan.FromMinutes(0.1))
            {
                if (!NewTek.NDIlib.find_wait_for_sources(noScanFind, 5000))
                {
                    Console.WriteLine("No change to the sources found.");
                    continue;
                }
                uint num_sources = 0;
                IntPtr p_sources = NewTek.NDIlib.find_get_current_sources(noScanFind, ref num_sources);
                Console.WriteLine("Network sources ({0} found).", num_sources);
                if (num_sources == 0) continue;
                int source_t_size = Marshal.SizeOf(typeof(NewTek.NDIlib.source_t));
                for (int i = 0; i < num_sources; i++)
                {
                    // Sources come back as a native array of source_t. Each element is read by
                    // moving the pointer forward i times the struct size.
                    IntPtr p_source = IntPtr.Add(p_sources, i * source_t_size);

                    NewTek.NDIlib.source_t source = (NewTek.NDIlib.source_t)Marshal.PtrToStructure(p_source, typeof(NewTek.NDIlib.source_t));
                    string name = NewTek.NDI.UTF.Utf8ToString(source.p_ndi_name);
                    string url = NewTek.NDI.UTF.Utf8ToString(source.p_url_address);
                    Console.WriteLine("{0} {1}", i, name);

                    // add
                    DeviceList device = new DeviceList();
                    // Example: the name "CAM (Channel 1)" gives DeviceName "CAM " with its
                    // trailing space, and the URL "host:5961" gives Ip "host".
                    device.DeviceName = name.Split('(').First();
                    device.Ip = url.Split(':').First();
                    device.SourceStream = name;
                    deviceList.Add(device);
                }
            }
            // 關閉和釋放
            NewTek.NDIlib.find_destroy(noScanFind);
            // The library is destroyed here, so every call initializes it again.
            NewTek.NDIlib.destroy();
            return deviceList;
        }
    }
}
