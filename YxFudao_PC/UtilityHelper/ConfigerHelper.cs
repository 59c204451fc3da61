/*
 * Process-wide singleton that gathers configuration key/value pairs and builds one table from them
 * plus the current session's values held in Global. Callers add entries with AddConifg;
 * CreateConfigHashtable then copies those entries and adds twelve fixed keys. InitBaseConfigPath
 * separately copies storage paths into TalveLix's ConfigPathHelper.
 */
using System.Collections;
using System.Collections.Generic;
using TalveLix.Util;

namespace YxFudao_PC.UtilityHelper
{
    class ConfigerHelper
    {
        static ConfigerHelper instance=null;
        static readonly object lockObject = new object();
        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance exists, and the
        /// inner check stops two threads that both saw null from each creating one.
        /// </summary>
        public static ConfigerHelper Instance
        {
            get
            {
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

        public void AddConifg(string key, object value)
        {
            // Adding an existing key replaces its value, so the last call for a key wins.
            if (configs.ContainsKey(key))
                configs[key] = value;
            else
                configs.Add(key, value);
        }
        public Hashtable CreateConfigHashtable()
        {
            
            // new Hashtable(configs) copies the stored entries, so later AddConifg calls don't
            // change a table already returned. The initializer then calls Add for each fixed key,
            // and Hashtable.Add throws ArgumentException on a duplicate, so entries added through
            // AddConifg must not use any of these twelve names.
            return new Hashtable(configs)
      {
        {
          "username",
          Global.g_userName
        },
        {
          "userId",
          Global.g_userId
        },
        {
          "usertype",
          (int) Global.utype
        },
        {
          "nickname",
          Global.g_oLoginResponseData.RealName_ADD
        },
        {
          "otherUsername",
          Global.g_peerUserName
        },
        {
          "otherUserId",
          Global.g_peerId
        },
        {
          "otherNickname",
          Global.g_peerName
        },
        {
          "version",
          Utility.GetAppVersion().ToString()
        },
        {
          "classStartTime",
          Global.g_startNormalTime
        },
        {
          "classEndTime",
          Global.g_endNormalTime
        },
        {
          "frontCoverTeacherName",
          Global.g_frontCoverTeacherName
        },
        {
          "frontCoverLessonName",
          Global.g_frontCoverLessonName
        }
      };
        }

        /// <summary>
        /// Assignments run in order and any exception is swallowed, so paths set before a failing
        /// one stay in effect while later ones are left unset.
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
