// Stands in for the missing IFileUploaderImpl (written from its callers FrmLogin and the
// classroom board, which hand it to the core): the core uploads board images and QoS batches
// through it.
using FenvaTix.Core;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC
{
    public class IFileUploaderImpl : IFileUploader
    {
        /// <summary>
        /// Uploads the file to the object store and returns its URL, or "" when the upload fails.
        /// </summary>
        public string Upload(string filePath, string fileName)
        {
            string url = "";
            string msg = "";
            if (KsManagerBll.UploadImageAndGetUrl(filePath, ref url, ref msg))
            {
                return url;
            }
            TalveLix.Log.LogManager.WriteError(string.Format("IFileUploaderImpl.Upload {0} failed: {1}", fileName, msg));
            return "";
        }

        /// <summary>
        /// Sends one QoS report batch (JSON) gzip-compressed to the QoS service, with the login
        /// token as Authorization.
        /// </summary>
        public void UploadRTCLog(string data)
        {
            HttpResponseResult result = TeacherFlatApi.SyncHttpRequestGzip(TeacherFlatApi.GetQosUploadUrl(), data, HttpRequestType.PostQosZip);
            if (result.CurrentErrorType != ErrorCode.SUCCESS)
            {
                TalveLix.Log.LogManager.WriteError(string.Format("IFileUploaderImpl.UploadRTCLog failed: code={0}", result.code));
            }
        }
    }
}
