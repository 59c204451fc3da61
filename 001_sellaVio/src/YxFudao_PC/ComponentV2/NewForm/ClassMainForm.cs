// Stands in for the missing ClassMainForm (classroom window of class version 2, opened by
// MainForm.NotifyEnterRoomHandle with the room info and a config table holding "rtcLogPath").
// Its new-UI pieces (004's classroom tool forms) have no host window in any part, so it opens the
// classroom board the one core serves (ClassRoom_new.DrawBoardMainForm), as ClassForm does.
using System.Collections;

namespace YxFudao_PC.ComponentV2.NewForm
{
    public class ClassMainForm : ClassForm.ClassForm
    {
        public ClassMainForm(object classInfo, Hashtable config)
            : base(new object[] { 1, classInfo }, config == null ? "" : config["rtcLogPath"] as string)
        {
        }
    }
}
