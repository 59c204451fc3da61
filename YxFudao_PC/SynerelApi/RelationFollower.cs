/*
 * Holds a follower's id, name, phone and FollowerType; ResType keeps only defined enum values, and
 * TypeString turns that result into display text through EnumHelper.GetDescription.
 */
using Newtonsoft.Json;
using System;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.SynerelApi
{
    public class RelationFollower
    {
        public string id;
        public string name = "";
        public string phone = "";
        public FollowerType type;

        /// <summary>
        /// Returns type when it equals a defined FollowerType value; any other number maps to NONE.
        /// </summary>
        public FollowerType ResType
        {
            get
            {
                foreach (FollowerType value in Enum.GetValues(typeof(FollowerType)))
                {
                    if (type == value)
                    {
                        return value;
                    }
                }
                return FollowerType.NONE;
            }
        }

        public string TypeString
        {
            get
            {
                // Going through ResType means an undefined type number is described as NONE.
                return EnumHelper.GetDescription(ResType, true);
            }
        }
    }
}
