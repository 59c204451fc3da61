namespace sellaVio.Class
{
    /// <summary>
    /// Stands in for the node-type enum of the courseware-share tree (CSItem.type) that PDFViewer names
    /// (written from that caller, with only the member it uses). Nothing in the program reads CSItem.type
    /// back for a PDF resource; courseware items write 2 there directly.
    /// </summary>
    public enum CSTreeNodeType
    {
        //资源文件
        Resource_File
    }
}
