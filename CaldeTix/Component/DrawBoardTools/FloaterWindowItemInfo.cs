namespace CaldeTix.Component.DrawBoardTools
{
    /// <summary>
    /// Stand-in for the kit's item of a FloaterWindowShadow list: the text shown and the data handed
    /// back with FwsItemMouseClick (ucNextPage2 lists the previewed coursewares by title and id).
    /// </summary>
    public class FloaterWindowItemInfo
    {
        public string Name;

        public object Data;

        public FloaterWindowItemInfo(string name, object data)
        {
            this.Name = name;
            this.Data = data;
        }
    }
}
