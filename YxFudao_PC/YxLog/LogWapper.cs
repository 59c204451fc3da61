/*
 * Builds the records sent by the logging API. GetBaseInfo gathers user, app, device, screen and
 * network facts into a BaseInfo, and the GetActionEvent overloads stamp an event id with the
 * current time and network. Every string passed through getValue becomes @ when it is null or
 * empty, so those fields are never blank. getUserTypeString maps the global user type to the
 * package id stored in BaseInfo.
 */
using System;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.YxLog
{
    public class LogWapper
    {
        public const string LOG_DATA_PLACEHOLDER = "@";

        public static BaseInfo GetBaseInfo()
        {
            BaseInfo baseInfo = new BaseInfo();
            // studentId, schoolId and grade are fed empty strings, so they always come out as @.
            baseInfo.userId = getValue(Global.g_userId);
            baseInfo.studentId = getValue(string.Empty);
            baseInfo.schoolId = getValue(string.Empty);
            baseInfo.grade = getValue(string.Empty);
            baseInfo.appId = getValue("synerel");
            baseInfo.appPackageId = getValue(getUserTypeString());
            baseInfo.deviceType = getValue("Windows");
            // Each of these three lookups is wrapped, so a thrown exception leaves only that field
            // unassigned here instead of aborting the whole record. A null GetAppVersion result,
            // for instance, throws on ToString and is caught.
            try
            {
                baseInfo.appVersion = getValue(Utility.GetAppVersion().ToString());
            }
            catch (Exception e)
            {
            }
            try
            {
                baseInfo.deviceId = getValue(Utility.GetCpuID());
            }
            catch (Exception e)
            {
            }
            try
            {
                baseInfo.deviceBrand = getValue(UtilityHelper.MachineInfoHelper.Instance.GetBoardManufacturer());
            }
            catch (Exception e)
            {
            }
            
            // These calls are not wrapped, so an exception from any of them propagates out of
            // GetBaseInfo.
            baseInfo.deviceModel = getValue(Utility.GetDeviceModelType());
            baseInfo.osName = getValue(Utility.GetOSName());
            baseInfo.osVersion = getValue(Utility.GetOSVersion());
            // Width and height come from the primary screen's bounds, in pixels.
            baseInfo.screenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            baseInfo.screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            baseInfo.ip = getValue(UtilityHelper.MachineInfoHelper.Instance.GetIPAddress());
            return baseInfo;
        }

        public static ActionEvent GetActionEvent(string eventId)
        {
            ActionEvent actionEvent = new ActionEvent();
            // Location and carrier are never filled in here, so they are always @.
            actionEvent.lng = getValue(string.Empty);
            actionEvent.lat = getValue(string.Empty);
            actionEvent.deviceNetwork = getValue(Global.g_deviceinfo.Network);
            actionEvent.deviceCarrier = getValue(string.Empty);
            actionEvent.eventId = getValue(eventId);
            actionEvent.eventTime = TimeHelper.GetTimeStampMs(DateTime.Now);
            actionEvent.resourceId = getValue(string.Empty);
            actionEvent.resourceModule = getValue(string.Empty);
            // Events built by this overload carry no stay time and use @ for both resource fields.
            actionEvent.stayTime = 0;

            return actionEvent;
        }


        public static ActionEvent GetActionEvent(string eventId, string resourceId, string resourceModule, long stayTime = 0)
        {
            ActionEvent actionEvent = new ActionEvent();
            actionEvent.lng = getValue(string.Empty);
            actionEvent.lat = getValue(string.Empty);
            actionEvent.deviceNetwork = getValue(Global.g_deviceinfo.Network);
            actionEvent.deviceCarrier = getValue(string.Empty);
            actionEvent.eventId = getValue(eventId);
            actionEvent.eventTime = TimeHelper.GetTimeStampMs(DateTime.Now);
            // Unlike the single-argument overload, the resource fields are stored as given,
            // without getValue, so null or empty values stay that way instead of becoming @.
            actionEvent.resourceId = resourceId;
            actionEvent.resourceModule = resourceModule;
            actionEvent.stayTime = stayTime;

            return actionEvent;
        }

        /// <summary>
        /// Maps null or empty to LOG_DATA_PLACEHOLDER; any other string, whitespace included,
        /// passes through unchanged.
        /// </summary>
        private static string getValue(string value)
        {
            if (string.IsNullOrEmpty(value))
                return LOG_DATA_PLACEHOLDER;
            return value;
        }

        public static string getUserTypeString()
        {
            // An unrecognized user type falls back to the teacher package id, whereas Base in
            // LogModel records such a user as parent.
            if (Global.utype == UserType.teacher)
                return "synerel_pc_t";
            else if (Global.utype == UserType.student)
                return "synerel_pc_s";
            else if (Global.utype == UserType.parent)
                return "synerel_pc_p";
            else
                return "synerel_pc_t";
        }
    }
}
