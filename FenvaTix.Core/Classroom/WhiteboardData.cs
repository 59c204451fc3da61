using WhiteBoardDll;

namespace FenvaTix.Core.Classroom
{
    /// <summary>
    /// One whiteboard command: its type tells WhiteboardImpl.Draw which meta type to cast data to.
    /// scale defaults to 1, so images are not resized. (The same class as the WhiteboardData of
    /// 006/007 Classroom/Whiteboard.cs, whose type field belongs to WhiteBoardDll_new/_old; here it
    /// is the SycDrawCmdType of WhiteBoardDll that this core's decoder and whiteboard use.)
    /// </summary>
    public class WhiteboardData
    {
        public SycDrawCmdType type;
        public object data;
        public float scale;

        public WhiteboardData(SycDrawCmdType type, object data)
        {
            this.type = type;
            this.data = data;
            this.scale = 1f;
        }
    }
}
