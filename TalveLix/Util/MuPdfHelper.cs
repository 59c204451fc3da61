// Stands in for the missing TalveLix.Util.MuPdfHelper (written from its callers:
// ResProcessManager.GetPdfDetail/GetPdfDetailV2, which turn a downloaded PDF resource into page
// images). The pages are rendered with the program's PDF renderer, O2S PDFRender4NET, the one its
// PDF viewers use.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using O2S.Components.PDFRender4NET;
using TalveLix.Log;

namespace TalveLix.Util
{
    public static class MuPdfHelper
    {
        /// <summary>
        /// Renders every page of the PDF at 96 dpi into savedir as "0.jpg", "1.jpg", ... (zero-based
        /// page number; ResProcessManager sorts the pages by that number). Returns false when the
        /// file cannot be opened or a page cannot be written.
        /// </summary>
        public static bool DecodePdfToJpg(string pdfPath, string savedir)
        {
            try
            {
                if (!Directory.Exists(savedir))
                {
                    Directory.CreateDirectory(savedir);
                }
                using (FileStream pdfstream = new FileStream(pdfPath, FileMode.Open, FileAccess.Read))
                {
                    PDFFile pdfFile = PDFFile.Open(pdfstream);
                    try
                    {
                        if (pdfFile.PageCount <= 0)
                        {
                            return false;
                        }
                        for (int i = 0; i < pdfFile.PageCount; i++)
                        {
                            using (Image pageimg = pdfFile.GetPageImage(i, 96f))
                            {
                                pageimg.Save(Path.Combine(savedir, string.Format("{0}.jpg", i)), ImageFormat.Jpeg);
                            }
                        }
                    }
                    finally
                    {
                        pdfFile.Dispose();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogManager.WriteError(string.Format("[MuPdfHelper:DecodePdfToJpg] {0} decode failed:{1}", pdfPath, ex.Message), ex);
                return false;
            }
        }
    }
}
