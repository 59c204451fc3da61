/*
 * Maps a core audio-quality value onto a local three-state scale, and that scale onto a number:
 * Good gives 1.0, Bad gives 0.5 and anything else gives 0.0.
 */
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.Classroom;

namespace YxFudao_PC.View.ClassRoom_new
{
    internal class NetQuality
    {
        public enum NetAudioQuality
        {
            Good = 0,

            Bad = 1,

            Default = 2
        };

        public static NetAudioQuality AudioQuality2NetQuality(AudioQuality audioQuality)
        {
            // Every branch of the switch below overwrites this starting Bad value.
            NetAudioQuality netAudioQuality = NetAudioQuality.Bad;
            switch (audioQuality)
            {
                case AudioQuality.Good:
                    netAudioQuality = NetAudioQuality.Good;
                    break;

                case AudioQuality.Bad:
                    netAudioQuality = NetAudioQuality.Bad;
                    break;

                // Any audio quality other than Good or Bad becomes Default, which enum2Float turns
                // into 0.0.
                default:
                    netAudioQuality = NetAudioQuality.Default;
                    break;
            }

            return netAudioQuality;
        }

        public static float enum2Float(NetAudioQuality quality)
        {
            if (quality == NetAudioQuality.Bad)
            {
                return 0.5f;
            }
            else if (quality == NetAudioQuality.Good)
            {
                return 1.0f;
            }

            return 0.0f;
        }
    }
}
