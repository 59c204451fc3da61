/*
 * Holds one courseware entry for the drawing board: its image list, current page index, source
 * kind and title, plus a guid that is new for every instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sellaVio.Class.TeacherFlat;

namespace sellaVio.View.DrawBoard
{ 
    public class LessonImgShowItem
    {
       
        public CSItem dataItem;
        public string id;
        /// <summary>
        /// 唯一标记guid
        /// </summary>
        public string guid;
        /// <summary>
        /// 展示名称
        /// </summary>
        public string showTitle;
        /// <summary>
        /// 当前展示索引
        /// </summary>
        public int curShowIndex;
        /// <summary>
        /// 当前项类型。0：pdfcgi生成序列图片。1：ppt声场图片序列
        /// </summary>
        public ShowItemType type;

        /// <summary>
        /// 当前处理图片列表
        /// </summary>
        public List<LessonImgMeta> imgMetaList;

        public enum ShowItemType
        {
            PDFimg = 0,
            PPT = 1,

        }

        /// <summary>
        /// Returns two leading spaces plus the title; a null or empty title is first overwritten in
        /// the field itself, so the default title stays after the call.
        /// </summary>
        public override string ToString()
        {
            string retstr = "  ";
            if (string.IsNullOrEmpty(showTitle))
            {
                showTitle = "当前课件-未命名";
            }
            retstr += showTitle;
            return retstr;
        }
        public LessonImgShowItem()
        {
            this.guid = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// The copy gets a fresh guid from the constructor and shares dataItem; imgMetaList must be
        /// non-null because AddRange rejects null, and the new list holds the same LessonImgMeta
        /// references.
        /// </summary>
        public LessonImgShowItem Clone()
        {
            LessonImgShowItem newItem = new LessonImgShowItem();
            newItem.id = this.id;
            newItem.curShowIndex = this.curShowIndex;
            newItem.showTitle = this.showTitle;
            newItem.type = this.type;
            newItem.dataItem = this.dataItem;
            newItem.imgMetaList = new List<LessonImgMeta>();
            newItem.imgMetaList.AddRange(this.imgMetaList);

            return newItem;
        }
    }
}
