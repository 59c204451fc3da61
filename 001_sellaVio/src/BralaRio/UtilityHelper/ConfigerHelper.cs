using System.Collections;
using System.Collections.Generic;
using TalveLix.Util;

namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// Process-wide holder of extra session values. These are merged with the fixed lesson and user
    /// details.
    /// </summary>
    class ConfigerHelper
    {
        static ConfigerHelper instance=null;
        static readonly object lockObject = new object();
        public static ConfigerHelper Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both passed the outer check from creating two instances.
                if (instance == null)
                {
                    lock (lockObject)
                    {
                        if (instance == null)
                        {
                            instance = new ConfigerHelper();
                        }
                    }
                }
                return instance;
            }
        }

       
        Hashtable configs = new Hashtable();

        /// <summary>
        /// Adds the key or overwrites its value. Hashtable throws ArgumentNullException for a null
        /// key.
        /// </summary>
        public void AddConifg(string key, object value)
        {
            if (configs.ContainsKey(key))
                configs[key] = value;
            else
                configs.Add(key, value);
        }
        public Hashtable CreateConfigHashtable()
        {
            
            // Returns a new copy, so changes to it do not reach configs. The initializer calls Add
            // for each fixed key, and Add throws ArgumentException for a duplicate. A key such as
            // "username" stored through AddConifg therefore makes this method throw.
            return new Hashtable((IDictionary)configs)
      {
        {
          (object) "username",
          (object) Global.g_userName
        },
        {
          (object) "userId",
          (object) Global.g_userId
        },
        {
          (object) "usertype",
          (object) (int) Global.utype
        },
        {
          (object) "nickname",
          (object) Global.g_oLoginResponseData.RealName_ADD
        },
        {
          (object) "otherUsername",
          (object) Global.g_peerUserName
        },
        {
          (object) "otherUserId",
          (object) Global.g_peerId
        },
        {
          (object) "otherNickname",
          (object) Global.g_peerName
        },
        {
          (object) "version",
          (object) Utility.GetAppVersion().ToString()
        },
        {
          (object) "classStartTime",
          (object) Global.g_startNormalTime
        },
        {
          (object) "classEndTime",
          (object) Global.g_endNormalTime
        },
        {
          (object) "frontCoverTeacherName",
          (object) Global.g_frontCoverTeacherName
        },
        {
          (object) "frontCoverLessonName",
          (object) Global.g_frontCoverLessonName
        }
      };
        }

        /// <summary>
        /// Copies the working folders into the shared component's path holder. Any exception is
        /// swallowed. Paths assigned before the failing line stay set, and the later ones keep
        /// their previous values.
        /// </summary>
        public void InitBaseConfigPath()
        {
            try
            {
                TalveLix.Util.ConfigPathHelper.Instance.ConfigDataRootPath = Global.g_PelrozoDataRootPath;
                TalveLix.Util.ConfigPathHelper.Instance.TempDataRootPath = SysSettingBll.g_PelrozoDataRootPath;
                TalveLix.Util.ConfigPathHelper.Instance.MathFontSavePath = SysSettingBll.g_FudaoMathFontSavePath;
                TalveLix.Util.ConfigPathHelper.Instance.CoursewareImagePath = SysSettingBll.g_PelrozoCoursewareImgPath;
                TalveLix.Util.ConfigPathHelper.Instance.ResourceFileSavePath = SysSettingBll.g_ResourceFileSavePath;
                TalveLix.Util.ConfigPathHelper.Instance.RunningRootPath = SysSettingBll.g_PelrozoRunningRootPath;
                TalveLix.Util.ConfigPathHelper.Instance.DrawBoardImageRootPath = SysSettingBll.g_PelrozoBoardImgPath;
                TalveLix.Util.ConfigPathHelper.Instance.RingTipFilePath = SysSettingBll.Instance.fudaoRingMusicFullPath;
                TalveLix.Util.ConfigPathHelper.Instance.ImageSavePath = Global.g_ImgSavePath;
            }
            catch
            {

            }
        }

    }
}
