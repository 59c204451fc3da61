/*
 * Declares the native calls behind AudioMananger, which picks one set by Global.AudioLibModule.
 * The new path calls StartAudio, treating 0 as success, then setraiseVolume(true). The old path
 * calls StartAudio_Old and, only when that returns true, pelrozo_set_fec_length(1) and then
 * pelrozo_start_sevice, again with 0 as success. Stopping the old path calls StopAudioOld and then
 * pelrozo_shut_downOld. Counter and volume functions appear once per library under the same export
 * names.
 */
using System.Security.Cryptography;
using System.Runtime.InteropServices;

using log4net;

using Newtonsoft.Json;
using System.Net.Sockets;
using sellaVio;
using sellaVio.UtilityHelper;
using sellaVio.Class;

namespace sellaVio.Class.Audio
{
    /// <summary>
    /// Static P/Invoke wrappers over two native audio libraries: the new interface in
    /// afdaudiolib.dll and the old one in pelrozo-audio.dll. All entry points use Cdecl, so a
    /// wrong calling convention would unbalance the stack.
    /// </summary>
    public class FudaoAudioBll
    {
        #region New Audio Interface
        /// <summary>
        /// The server is marshaled as a null-terminated ANSI string; a nonzero result is an error
        /// code that AudioMananger returns through errcode.
        /// </summary>
        [DllImport("afdaudiolib.dll", EntryPoint = "StartAudio", CallingConvention = CallingConvention.Cdecl)]
        public static extern int StartAudio(
            [MarshalAs(UnmanagedType.LPStr)] string server,
             int port, int local_port, int audio_sid, int usertype
        );

        /// <summary>
        /// Takes no arguments; AudioMananger calls it from a background worker when shutting down
        /// the new module.
        /// </summary>
        [DllImport("afdaudiolib.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int StopAudio();

        /// <summary>
        /// This declaration binds to pelrozo-audio.dll, not afdaudiolib.dll, even though it sits
        /// in the new-interface region.
        /// </summary>
        [DllImport("pelrozo-audio.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int pelrozo_shut_down();

        /// <summary>
        /// With no MarshalAs attribute the bool is sent as a 4-byte Win32 BOOL, nonzero for true.
        /// </summary>
        [DllImport("afdaudiolib.dll", EntryPoint = "audio_set_raise", CallingConvention = CallingConvention.Cdecl)]
        public static extern void setraiseVolume(bool value);

        /// <summary>
        /// These counters read traffic statistics from afdaudiolib.dll through its pelrozo_audio_*
        /// exports and return plain ints; the _Old variants below bind the same names in
        /// pelrozo-audio.dll.
        /// </summary>
        [DllImport("afdaudiolib.dll", EntryPoint = "pelrozo_audio_package_send", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getPackageSendCount();

        [DllImport("afdaudiolib.dll", EntryPoint = "pelrozo_audio_package_receive", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getPackageReceiveCount();

        [DllImport("afdaudiolib.dll", EntryPoint = "pelrozo_audio_bytes_send", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getBytesSendCount();

        [DllImport("afdaudiolib.dll", EntryPoint = "pelrozo_audio_bytes_receive", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getBytesReceiveCount();

        [DllImport("afdaudiolib.dll", EntryPoint = "pelrozo_audio_bytes_record", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getBytesRecordCount();

        [DllImport("afdaudiolib.dll", EntryPoint = "pelrozo_audio_bytes_play", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getBytesPlayCount();


        /// <summary>
        /// The bool is again sent as a 4-byte BOOL.
        /// </summary>
        [DllImport("afdaudiolib.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int audio_set_mute(bool value);

        /// <summary>
        /// Both arguments are passed by reference, so the native side writes the left and right
        /// levels into the caller's variables.
        /// </summary>
        [DllImport("pelrozo-audio.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int pelrozo_get_volume(ref uint leftVolume,ref uint rightVolume);

        /// <summary>
        /// This setter lives in afdaudiolib.dll, while the matching getter above comes from
        /// pelrozo-audio.dll.
        /// </summary>
        [DllImport("afdaudiolib.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int pelrozo_set_volume(uint leftVolume, uint rightVolume);
        #endregion


        #region 音频老版本接口
        /// <summary>
        /// Exposed as StartAudio_Old for the pelrozo_set_audio_channel export; the I1 marshaling
        /// reads a one-byte C bool. When it returns false, AudioMananger skips starting the service
        /// and reports -1.
        /// </summary>
        [DllImport("pelrozo-audio.dll", EntryPoint = "pelrozo_set_audio_channel", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool StartAudio_Old(
            [MarshalAs(UnmanagedType.LPStr)] string server,
             int port, int local_port, int audio_sid, int usertype
        );

        /// <summary>
        /// Called after the channel is set and before the service starts; AudioMananger passes 1.
        /// </summary>
        [DllImport("pelrozo-audio.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int pelrozo_set_fec_length(int flen);


        /// <summary>
        /// Any nonzero result is kept as AudioErrorCode and handed back through errcode.
        /// </summary>
        [DllImport("pelrozo-audio.dll", CallingConvention = CallingConvention.Cdecl)]
        //启动声音服务
        public static extern int pelrozo_start_sevice();

        /// <summary>
        /// Bound under the name StopAudioOld; the manager always follows it with
        /// pelrozo_shut_downOld.
        /// </summary>
        [DllImport("pelrozo-audio.dll", EntryPoint = "pelrozo_stop_service", CallingConvention = CallingConvention.Cdecl)]
        public static extern int StopAudioOld();

        /// <summary>
        /// Binds the same export as pelrozo_shut_down above.
        /// </summary>
        [DllImport("pelrozo-audio.dll", EntryPoint = "pelrozo_shut_down", CallingConvention = CallingConvention.Cdecl)]
        public static extern int pelrozo_shut_downOld();

        [DllImport("pelrozo-audio.dll", EntryPoint = "pelrozo_audio_package_send", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getPackageSendCount_Old();

        [DllImport("pelrozo-audio.dll", EntryPoint = "pelrozo_audio_package_receive", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getPackageReceiveCount_Old();

        [DllImport("pelrozo-audio.dll", EntryPoint = "pelrozo_audio_bytes_send", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getBytesSendCount_Old();

        [DllImport("pelrozo-audio.dll", EntryPoint = "pelrozo_audio_bytes_receive", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getBytesReceiveCount_Old();

        [DllImport("pelrozo-audio.dll", EntryPoint = "pelrozo_audio_bytes_record", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getBytesRecordCount_Old();

        [DllImport("pelrozo-audio.dll", EntryPoint = "pelrozo_audio_bytes_play", CallingConvention = CallingConvention.Cdecl)]
        public static extern int getBytesPlayCount_Old();


        [DllImport("pelrozo-audio.dll", EntryPoint = "audio_set_mute", CallingConvention = CallingConvention.Cdecl)]
        public static extern int audio_set_mute_Old(bool value);

        [DllImport("pelrozo-audio.dll", EntryPoint = "pelrozo_get_volume", CallingConvention = CallingConvention.Cdecl)]
        public static extern int pelrozo_get_volume_Old(ref uint leftVolume, ref uint rightVolume);

        [DllImport("pelrozo-audio.dll", EntryPoint = "pelrozo_set_volume", CallingConvention = CallingConvention.Cdecl)]
        public static extern int pelrozo_set_volume_Old(uint leftVolume, uint rightVolume);

        #endregion
    }
}
