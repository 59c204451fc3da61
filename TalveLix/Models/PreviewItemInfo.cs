// Stands in for the missing TalveLix.Models.PreviewItemInfo (written from its callers: the resource
// preview lists of 001 ucPreviewItem/ucResourcePreviewList and 004 ucDocumentDetail, ucKeJianDetail,
// ucNextPage2, FrmDocumentPreview, FrmKejianPreview2).
using System.Collections.Generic;
using System.Drawing;
using YxFudao_PC.SynerelApi;

namespace TalveLix.Models
{
    /// <summary>
    /// One page of a previewed document or courseware. AttachData holds the page's LessonImgMeta;
    /// the image state, the image and the page number are read from it, so they follow the page
    /// downloader (ResProcessManager) without being copied.
    /// </summary>
    public class PreviewItemInfo
    {
        public string Id;
        public string Title;
        public string ParentId;
        public string ParentTitle;
        public object AttachData;
        /// <summary>
        /// All pages of the parent document, in page order.
        /// </summary>
        public List<LessonImgMeta> parentList;

        /// <summary>
        /// The page's CacheimageState: below 2 still loading, 2 loaded, 3 failed. A page without
        /// a LessonImgMeta counts as failed.
        /// </summary>
        public int ImageState
        {
            get
            {
                LessonImgMeta meta = AttachData as LessonImgMeta;
                return meta == null ? 3 : meta.CacheimageState;
            }
        }

        public Image ContentImg
        {
            get
            {
                LessonImgMeta meta = AttachData as LessonImgMeta;
                return meta == null ? null : meta.CacheImage;
            }
        }

        /// <summary>
        /// Zero-based position of AttachData in parentList, -1 when it is not there.
        /// </summary>
        public int PageIndex
        {
            get
            {
                if (parentList == null) return -1;
                return parentList.IndexOf(AttachData as LessonImgMeta);
            }
        }
    }
}
