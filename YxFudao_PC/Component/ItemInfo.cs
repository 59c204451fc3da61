// Stands in for the missing ItemInfo of the drop-down list ItemSelectedFrmV2 (written from its
// caller CoursewareItemControl2: a shown name and the data handed back on click).
namespace YxFudao_PC.Component
{
    /// <summary>
    /// 下拉列表项：显示的名称和点击时回传的数据
    /// </summary>
    public class ItemInfo
    {
        public string Name;
        public object Data;

        public override string ToString()
        {
            return Name;
        }
    }
}
