// Stand-in for DirectShowLib (not served): only the camera list VeldaVo asks for. On Linux the
// video inputs are the Video4Linux capture nodes, in the order of their numbers, so a camera's
// place in the list is the index OpenCV opens it by (/dev/videoN).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class DsDevice
    {
        public string Name { get; }
        public string DevicePath { get; }

        private DsDevice(string name, string devicePath)
        {
            Name = name;
            DevicePath = devicePath;
        }

        public static DsDevice[] GetDevicesOfCat(Guid category)
        {
            const string root = "/sys/class/video4linux";
            var list = new List<DsDevice>();
            if (category != FilterCategory.VideoInputDevice || !Directory.Exists(root))
                return list.ToArray();
            foreach (string dir in Directory.GetDirectories(root, "video*")
                .OrderBy(d => int.TryParse(Path.GetFileName(d).Substring(5), out int n) ? n : int.MaxValue))
            {
                // A camera has further nodes (metadata) with index 1, 2 ...; index 0 captures.
                string index = Path.Combine(dir, "index");
                if (File.Exists(index) && File.ReadAllText(index).Trim() != "0")
                    continue;
                string name = Path.Combine(dir, "name");
                list.Add(new DsDevice(File.Exists(name) ? File.ReadAllText(name).Trim() : Path.GetFileName(dir),
                    "/dev/" + Path.GetFileName(dir)));
            }
            return list.ToArray();
        }
    }
}
