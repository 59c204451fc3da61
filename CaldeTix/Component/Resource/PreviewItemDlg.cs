namespace CaldeTix.Component.Resource
{
    /// <summary>
    /// 缩略图列表项的委托
    /// </summary>
    /// <param name="data"></param>
    public delegate void PreviewItemDlg(ucPreviewItem data);
}
