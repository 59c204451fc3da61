/*
 * A lesson follower's name, phone and type code; ResType maps type onto FollowerType with NONE as
 * the fallback, and TypeString returns that member's description text.
 */
using sellaVio.UtilityHelper;
using System;

namespace sellaVio.Class.TeacherFlat
{
   public class RelationFollower
    {
        /// <summary>
        /// Start as empty strings, which TimeTableMeta treats like missing values.
        /// </summary>
        public string name = "";
        public string phone = "";
        public string id;
        public int type;


        public FollowerType ResType
        {
            get
            {
                foreach(FollowerType item in Enum.GetValues(typeof(FollowerType)))
                {
                    if(type != (int)item)
                    {
                        continue;
                    }
                    return item;
                }
                return FollowerType.NONE;
            }
        }
        
        public string TypeString
        {
            get
            {
                return EnumHelper.GetDescription(ResType, true);
            }
        }
    }
}
