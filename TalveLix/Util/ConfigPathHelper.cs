// Stands in for the missing TalveLix.Util.ConfigPathHelper (written from its caller,
// YxFudao_PC/UtilityHelper/ConfigerHelper.cs InitBaseConfigPath, run at login): the library's
// holder of the program's working folders.
namespace TalveLix.Util
{
    /// <summary>
    /// The working folders the program hands the library after login (one instance per process).
    /// </summary>
    public class ConfigPathHelper
    {
        private static readonly ConfigPathHelper instance = new ConfigPathHelper();

        public static ConfigPathHelper Instance
        {
            get { return instance; }
        }

        private ConfigPathHelper()
        {
        }

        public string ConfigDataRootPath { get; set; }

        public string TempDataRootPath { get; set; }

        public string MathFontSavePath { get; set; }

        public string CoursewareImagePath { get; set; }

        public string ResourceFileSavePath { get; set; }

        public string RunningRootPath { get; set; }

        public string DrawBoardImageRootPath { get; set; }

        public string RingTipFilePath { get; set; }

        public string ImageSavePath { get; set; }
    }
}
