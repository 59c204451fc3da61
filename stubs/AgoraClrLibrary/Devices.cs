// Stand-in for the device managers and device collections of AgoraClrLibrary: lists the machine's sound and video
// devices (ALSA cards from /proc/asound/pcm and /dev/video* where they exist), remembers the chosen one and plays
// the playback test file; it captures nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Media;

namespace AgoraClrLibrary
{
    internal class DeviceInfo
    {
        internal string Name;
        internal string Id;
    }

    internal static class DeviceScan
    {
        /// <summary>ALSA PCM devices of the given direction ("playback" or "capture").</summary>
        internal static List<DeviceInfo> Sound(string direction)
        {
            List<DeviceInfo> list = new List<DeviceInfo>();
            try
            {
                if (!File.Exists("/proc/asound/pcm")) return list;
                foreach (string line in File.ReadAllLines("/proc/asound/pcm"))
                {
                    // e.g. "00-00: ALC892 Analog : ALC892 Analog : playback 1 : capture 1"
                    if (line.IndexOf(direction, StringComparison.OrdinalIgnoreCase) < 0) continue;
                    string[] parts = line.Split(':');
                    if (parts.Length < 2) continue;
                    string[] nums = parts[0].Trim().Split('-');
                    int card, dev;
                    if (nums.Length != 2 || !int.TryParse(nums[0], out card) || !int.TryParse(nums[1], out dev)) continue;
                    list.Add(new DeviceInfo { Name = parts[1].Trim(), Id = "hw:" + card + "," + dev });
                }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            return list;
        }

        internal static List<DeviceInfo> Video()
        {
            List<DeviceInfo> list = new List<DeviceInfo>();
            try
            {
                if (!Directory.Exists("/dev")) return list;
                foreach (string dev in Directory.GetFiles("/dev", "video*"))
                {
                    string name = Path.GetFileName(dev);
                    string sysName = Path.Combine("/sys/class/video4linux", name, "name");
                    if (File.Exists(sysName)) name = File.ReadAllText(sysName).Trim();
                    list.Add(new DeviceInfo { Name = name, Id = dev });
                }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            return list;
        }
    }

    public class ClrAudioDeviceCollection
    {
        private readonly List<DeviceInfo> devices;

        internal ClrAudioDeviceCollection(List<DeviceInfo> devices)
        {
            this.devices = devices;
        }

        public int getCount()
        {
            return devices.Count;
        }

        public int getDevice(int index, ref string deviceName, ref string deviceId)
        {
            if (index < 0 || index >= devices.Count) return -2;
            deviceName = devices[index].Name;
            deviceId = devices[index].Id;
            return 0;
        }

        public void release()
        {
            devices.Clear();
        }
    }

    public class ClrVideoDeviceCollection
    {
        private readonly List<DeviceInfo> devices;

        internal ClrVideoDeviceCollection(List<DeviceInfo> devices)
        {
            this.devices = devices;
        }

        public int getCount()
        {
            return devices.Count;
        }

        public int getDevice(int index, ref string deviceName, ref string deviceId)
        {
            if (index < 0 || index >= devices.Count) return -2;
            deviceName = devices[index].Name;
            deviceId = devices[index].Id;
            return 0;
        }

        public void release()
        {
            devices.Clear();
        }
    }

    public class AgoraClrAudioDeviceManager
    {
        private string playbackDevice;
        private string recordingDevice;
        private SoundPlayer player;

        public ClrAudioDeviceCollection enumeratePlaybackDevices()
        {
            return new ClrAudioDeviceCollection(DeviceScan.Sound("playback"));
        }

        public ClrAudioDeviceCollection enumerateRecordingDevices()
        {
            return new ClrAudioDeviceCollection(DeviceScan.Sound("capture"));
        }

        public int setPlaybackDevice(string deviceId)
        {
            // Only stores the ID, and nothing in this stub reads it again; the real manager
            // switches the output device to it.
            playbackDevice = deviceId;
            return 0;
        }

        public int setRecordingDevice(string deviceId)
        {
            // Only stores the ID, and nothing in this stub reads it again; the real manager
            // switches the input device to it.
            recordingDevice = deviceId;
            return 0;
        }

        /// <summary>Plays the test file (a WAV file) in a loop until stopPlaybackDeviceTest.</summary>
        public int startPlaybackDeviceTest(string testAudioFilePath)
        {
            stopPlaybackDeviceTest();
            if (string.IsNullOrEmpty(testAudioFilePath) || !File.Exists(testAudioFilePath)) return -2;
            try
            {
                // SoundPlayer plays on the system's default output and takes only WAV data,
                // whatever device setPlaybackDevice named; the real test plays through the chosen
                // playback device.
                player = new SoundPlayer(testAudioFilePath);
                player.PlayLooping();
                return 0;
            }
            catch (Exception)
            {
                player = null;
                return -1;
            }
        }

        public int stopPlaybackDeviceTest()
        {
            if (player != null)
            {
                try { player.Stop(); } catch (Exception) { }
                player.Dispose();
                player = null;
            }
            return 0;
        }
    }

    public class AgoraClrVideoDeviceManager
    {
        private string device;
        private IntPtr testView = IntPtr.Zero;

        public ClrVideoDeviceCollection enumerateVideoDevices()
        {
            return new ClrVideoDeviceCollection(DeviceScan.Video());
        }

        public int setDevice(string deviceId)
        {
            device = deviceId;
            return 0;
        }

        /// <summary>Takes the view for the camera test; no picture is captured (returns -1 when there is no camera).</summary>
        public int startDeviceTest(IntPtr view)
        {
            // Succeeds when any /dev/video* entry exists, without checking the device chosen with
            // setDevice; the view is only kept, whereas the real test shows the camera picture in
            // it.
            testView = view;
            return DeviceScan.Video().Count > 0 ? 0 : -1;
        }

        public int stopDeviceTest()
        {
            testView = IntPtr.Zero;
            return 0;
        }
    }
}
