/*
 * Sits between a caller and an inner RTCTest: commands such as starting or stopping the network,
 * audio, playback and video device tests pass straight through to the wrapped test. The proxy
 * registers itself with that test as its listener. Each callback the test raises is read under a
 * lock to find the most recently added outside listener, and is then handed to that listener
 * through uiThread.Invoke. Listeners are kept in a list that is used like a stack, so adding a
 * listener gives it the callbacks and removing it gives them back to the previous one.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaTix.Core.RTC;
namespace FenvaTix.Core
{
    public class RTCTestProxy : RTCTest,RTCTestListener
    {
        /// <summary>
        /// Every callback to an outside listener goes through this object's Invoke.
        /// </summary>
        UIThread uiThread;
        /// <summary>
        /// Inner test that does the actual work; every command method delegates to it with the same
        /// arguments.
        /// </summary>
        RTCTest test;
        /// <summary>
        /// Registered listeners in order of addition; only the last one receives callbacks. It also
        /// serves as the lock object for all reads and writes.
        /// </summary>
        LinkedList<RTCTestListener> rtcTestListeners = new LinkedList<RTCTestListener>();
        public RTCTestProxy(RTCTest test, UIThread uiThread)
        {
            this.test = test;
            this.uiThread = uiThread;
        }

        /// <summary>
        /// The command methods add no logic and no thread switching; results arrive later through
        /// the callback methods below.
        /// </summary>
        public void GetDeviceInfo()
        {
            this.test.GetDeviceInfo();
        }

        public void StartNetworkTest(bool isDetail = true)
        {
            this.test.StartNetworkTest(isDetail);
        }

        public void StopNetworkTest()
        {
            this.test.StopNetworkTest();
        }

        public void StartAudioTest(int timeout)
        {
            this.test.StartAudioTest(timeout);
        }

        public void StopAudioTest()
        {
            this.test.StopAudioTest();
        }

        public void StartAuidoPlayBackDeviceTest(string devId, string audioFilePath)
        {
            this.test.StartAuidoPlayBackDeviceTest(devId, audioFilePath);
        }

        public void StopAuidoPlayBackDeviceTest()
        {
            this.test.StopAuidoPlayBackDeviceTest();
        }

        public void StartVideoDeviceTest(string devId, System.Windows.Forms.Control videoCanvas)
        {
            this.test.StartVideoDeviceTest(devId, videoCanvas);
        }

        public void StopVideoDeviceTest()
        {
            this.test.StopVideoDeviceTest();
        }
    

        /// <summary>
        /// Each callback follows the same pattern: read the newest listener under the lock, then
        /// call it outside the lock through uiThread. With no listener the event is dropped.
        /// </summary>
        public void onRTCTestAudioPlaybackDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {
            RTCTestListener listener = null;
            lock (rtcTestListeners)
            {
                // LastOrDefault picks the newest listener. For example, after adding A then B the
                // list is [A, B] and only B is called; once B is removed, the list is [A] and A
                // gets the next event.
                listener = this.rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                // The listener is copied to a local before this call, so the lock is not held
                // while uiThread.Invoke runs. A later change to the list does not affect which
                // listener this event goes to.
                uiThread.Invoke(() =>
                {
                    listener.onRTCTestAudioPlaybackDeviceInfo(deviceInfo);
                });
            }
        }

        public void onRTCTestAuidoRecordingDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {
            RTCTestListener listener = null;
            lock (rtcTestListeners)
            {
                listener = this.rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.onRTCTestAuidoRecordingDeviceInfo(deviceInfo);
                });
            }
        }

        public void onRTCTestVideoDeviceInfo(List<KeyValuePair<string, string>> deviceInfo)
        {
            RTCTestListener listener = null;
            lock (rtcTestListeners)
            {
                listener = this.rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.onRTCTestVideoDeviceInfo(deviceInfo);
                });
            }
        }

        public void OnRTCTestStartRecord()
        {
            RTCTestListener listener = null;
            lock (rtcTestListeners)
            {
                listener = this.rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestStartRecord();
                });
            }
        }

        /// <summary>
        /// The volume value is passed through unchanged; the proxy applies no scaling or range
        /// check.
        /// </summary>
        public void OnRTCTestPlayingVolume(uint volume)
        {
            RTCTestListener listener = null;
            lock (rtcTestListeners)
            {
                listener = this.rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestPlayingVolume(volume);
                });
            }
        }

        public void OnRTCTestStartPlay()
        {
            RTCTestListener listener = null;
            lock (rtcTestListeners)
            {
                listener = this.rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestStartPlay();
                });
            }
        }

        public void OnRTCTestRecordingVolume(uint volume)
        {
            RTCTestListener listener = null;
            lock (rtcTestListeners)
            {
                listener = this.rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestRecordingVolume(volume);
                });
            }
        }

        public void OnRTCTestLastmileQuality(int type)
        {
            RTCTestListener listener = null;
            lock (rtcTestListeners)
            {
                listener = this.rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestLastmileQuality(type);
                });
            }
        }

        /// <summary>
        /// The probe result object is passed to the listener as is, so the listener sees the same
        /// instance the inner test supplied.
        /// </summary>
        public void OnRTCTestLastmileProbeResult(AgoraClrLibrary.ClrLastmileProbeResult lastmileProbeResult)
        {
            RTCTestListener listener = null;
            lock (rtcTestListeners)
            {
                listener = this.rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestLastmileProbeResult(lastmileProbeResult);
                });
            }
        }

        public void OnRTCTestTestError(int reason)
        {
            RTCTestListener listener = null;
            lock (rtcTestListeners)
            {
                listener = this.rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestTestError(reason);
                });
            }
        }

        public void OnRTCTestTestCompalted()
        {
            RTCTestListener listener = null;
            lock (rtcTestListeners)
            {
                listener = this.rtcTestListeners.LastOrDefault();
            }
            if (listener != null)
            {
                uiThread.Invoke(() =>
                {
                    listener.OnRTCTestTestCompalted();
                });
            }
        }

        /// <summary>
        /// Adding the same listener twice stores it twice, so it needs two removals before
        /// callbacks move to an earlier listener.
        /// </summary>
        public void AddRTCTestListener(RTCTestListener listener)
        {
            lock (this.rtcTestListeners)
            {
                this.rtcTestListeners.AddLast(listener);
            }
            // The proxy registers itself with the inner test on every add call, whatever the list
            // held before.
            this.test.AddRTCTestListener(this);
        }

        /// <summary>
        /// LinkedList.Remove drops only the first matching entry and does nothing if the listener
        /// is absent.
        /// </summary>
        public void RemoveRTCTestListener(RTCTestListener listener)
        {
            lock (this.rtcTestListeners)
            {
                this.rtcTestListeners.Remove(listener);
            }
            // The proxy unregisters itself from the inner test on every remove call, whether or
            // not the listener was found and however many listeners remain.
            this.test.RemoveRTCTestListener(this);
        }
    }
}
