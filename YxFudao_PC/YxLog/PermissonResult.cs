/*
 * The deserialized body of the log permission reply, with JsonIgnore properties that interpret its
 * raw permission and time fields.
 */
using System;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.YxLog
{
    public enum PermissionType
    {
        AGREE, REFUSE
    }

    public class PermissonResult
    {
        public int permission;
        public string uploadKey;
        public long degradationTime;


        [Newtonsoft.Json.JsonIgnore]
        public PermissionType PermissionType
        {
            get
            {
                // Only 1 means AGREE; 0 and every other value yield REFUSE, even though AGREE is
                // the enum's 0.
                if (permission == 1)
                {
                    return PermissionType.AGREE;
                }
                return PermissionType.REFUSE;

            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public DateTime DegradationTime
        {
            get
            {
                // A negative value means the current time is used.
                if (degradationTime < 0)
                {
                    return DateTime.Now;
                }
                else
                {
                    // The digit count picks the unit: more than 10 digits is read as milliseconds,
                    // otherwise as seconds. 0 has one digit and goes to the seconds conversion.
                    if (degradationTime.ToString().Length > 10)
                    {
                        return TimeHelper.convertMillisecondTimestampToDateTime(degradationTime.ToString());
                    }
                    else
                    {
                        return TimeHelper.convertSecondTimestampToDateTime(degradationTime.ToString());
                    }
                }
            }
        }
    }
}
