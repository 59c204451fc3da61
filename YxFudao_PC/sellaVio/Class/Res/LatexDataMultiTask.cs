/*
 * Feeds a batch of LatexData items to the MultiTaskBll base class, whose DoWork override processes
 * one item per call. A Latex item is rendered and written as an image file, and its bitmap is
 * disposed rather than kept. An Img item is downloaded, saved to its local path and kept as bi.
 * Each call reports Success, Abort or OtherException in result and returns the object it received.
 */
using YxFudao_PC.UtilityHelper;
using sellaVio.Class.TeacherFlat;
using sellaVio.UtilityHelper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using quaberia.controls;

namespace sellaVio.Class.Res
{
    using BaseResultType = YxFudao_PC.UtilityHelper.BaseResultType;

    public class LatexDataMultiTask : MultiTaskBll
    {
        /// <summary>
        /// A null or empty list leaves the queue empty.
        /// </summary>
        public LatexDataMultiTask(List<LatexData> metalist)
        {
            if (metalist != null && metalist.Count > 0)
            {
                metalist.ForEach((p) =>
                {
                    this.TargetQueue.Enqueue(p);
                });
            }
        }

        #region --重载

        /// <summary>
        /// The abort flag is set first, then items not yet taken from the queue are dropped.
        /// </summary>
        public override void CancelAllTask()
        {
            this.AbortTask = true;
            this.TargetQueue.Clear();
        }

        protected override object DoWork(object data, ref BaseResult result)
        {
            var meta = (LatexData)data;
            // Casting null to LatexData yields null, so a null item reaches this check and is
            // reported as OtherException.
            if (data == null)
            {
                result.type = BaseResultType.OtherException;
            }
            else
            {
                try
                {

                    // LatexImg and any other type are not handled here and end as Success without
                    // any work.
                    if (meta.dataType == DataStringType.Latex)
                    {
                        Bitmap bitmap = MathMLFormulaControl.generateBitmapFromLatex(meta.strVal);
                        if (string.IsNullOrEmpty(meta.ImgLocalPath))
                        {
                            meta.ImgLocalPath = Path.Combine(SysSettingBll.g_TmpdataRootPath, Guid.NewGuid().ToString() + ".jpg");

                        }
                        if (bitmap != null)
                        {
                            bitmap.Save(meta.ImgLocalPath);
                            bitmap.Dispose();
                        }

                    }
                    else if (meta.dataType == DataStringType.Img)
                    {
                       
                        using (var mstream = Utility.DownLoadFileToMemoryStream(meta.ImgUrl, 300000))
                        {
                            FileHelper.SafetySaveFile(mstream, meta.ImgLocalPath, true);
                            // Rewinds the stream so the Bitmap reads from its start, whatever
                            // position saving left it at. A null download fails by this point and
                            // is reported as OtherException.
                            mstream.Position = 0;
                            using (var streamBitmap = new Bitmap(mstream))
                            {
                                meta.bi = new Bitmap(streamBitmap);
                            }
                        }
                    }
                    result.type = BaseResultType.Success;

                }
                catch (ThreadAbortException)
                {
                    result.type = BaseResultType.Abort;
                }
                catch
                {
                    result.type = BaseResultType.OtherException;
                }

            }
            return data;
        }





        #endregion
    }
}
