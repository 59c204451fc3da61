/*
 * Wraps HttpWebRequest for synchronous GET and body-carrying calls, an asynchronous GET,
 * gzip-compressed POST, multipart upload and plain file download. Every request method builds its
 * request the same way. For https URLs it installs CheckValidationResult as the process-wide
 * certificate callback and forces HTTP/1.0, then applies the verb, timeout, cookie container,
 * content type and any extra headers from the Hashtable. The JSON helpers layer on these:
 * HttpGetInJson decodes HttpGet's bytes, while HttpPostInJson, HttpSendInJson and HttpPostInGzip
 * encode UTF-8 text for HttpPost or HttpPostGzip. All of them parse the reply with
 * JsonHelper.DeserializeToObject. The only instance state is the timeout each request reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
namespace YxFudao_PC.UtilityHelper
{
    public class BaseHttpRequest
    {
        #region fields
        /// <summary>
        /// Milliseconds for each synchronous request: 60000 is 60 s, and HttpFormPost multiplies it
        /// by 5 to give 300000 ms (5 minutes).
        /// </summary>
        private int _defaultTimeOut = 60000;

        #endregion
        #region Constructor

        /// <remarks>
        /// Constructor for the <see cref="BaseHttpRequest">BaseHttpRequest</see> class.
        /// </remarks>
        public BaseHttpRequest()
        {
        }
        #endregion

        #region Http

        /// <summary>
        /// Values for callers to pass as contentType; HttpGet sets its own fixed content type
        /// instead.
        /// </summary>
        public static readonly string JsonContentType = "application/json";
        public static readonly string XmlContentType = "application/xml";
        public static readonly string StreamContentType = "application/octet-stream";
        public static readonly string FormContentType = "application/x-www-form-urlencoded";

        /// <summary>
        /// Returns the whole response body as raw bytes. Non-empty urldata is appended verbatim
        /// after "?", so url "a/b" with urldata "x=1" requests "a/b?x=1", and urldata must already
        /// be encoded. Errors from GetResponse, including non-success status codes that
        /// HttpWebRequest raises as WebException, reach the caller after the finally block has
        /// cleaned up.
        /// </summary>
        public byte[] HttpGet(string url, string urldata = "", Hashtable header = null, CookieContainer _cookie = null, int retry = 1)
        {
            if (urldata != string.Empty)
            {
                url += "?" + urldata;
            }
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream outstream = null;
            Stream instream = null;

            try
            {
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
                    request = WebRequest.Create(url) as HttpWebRequest;
                    request.ProtocolVersion = HttpVersion.Version10;
                }
                else
                {
                    request = WebRequest.Create(url) as HttpWebRequest;
                }
                request.Method = "GET";
                request.Timeout = _defaultTimeOut;
                // A null container means no cookies are sent and none from the response are kept.
                request.CookieContainer = _cookie;
                request.ContentType = "text/html;charset=UTF-8";
                if (header != null)
                {
                    // Each entry is added with Headers.Add on the ToString of key and value;
                    // headers that HttpWebRequest controls itself, such as Content-Type or
                    // User-Agent, are rejected there with an ArgumentException, so they must not
                    // be in the table.
                    foreach (DictionaryEntry de in header)
                    {
                        request.Headers.Add(de.Key.ToString(), de.Value.ToString());
                    }
                }
                using (response = request.GetResponse() as HttpWebResponse)
                {
                    instream = response.GetResponseStream();
                    using (var ms = new MemoryStream())
                    {
                        // Copies in 1024-byte reads until Read returns 0 at end of stream; a
                        // 2500-byte body might arrive as 1024, 1024 and 452 bytes, then 0.
                        while (true)
                        {
                            byte[] _buffer = new byte[1024];
                            int _read = instream.Read(_buffer, 0, _buffer.Length);
                            if (_read > 0)
                            {
                                ms.Write(_buffer, 0, _read);
                            }
                            else
                            {
                                break;
                            }
                        }
                        // Returning from inside the using blocks still runs the finally block
                        // below.
                        return ms.ToArray();
                    }
                }
            }
            finally
            {
                // Runs on success and on failure: closes the response stream and response, then
                // aborts the request so the connection is let go.
                if (outstream != null) { outstream.Close(); }
                if (instream != null) { instream.Close(); }
                if (response != null) { response.Close(); }
                if (request != null) { request.Abort(); }
            }

        }



        /// <summary>
        /// 序列化获取对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="url"></param>
        /// <param name="urldata"></param>
        /// <param name="header"></param>
        /// <param name="_cookie"></param>
        /// <param name="retry"></param>
        /// <returns></returns>
        public T HttpGetInJson<T>(string url, string urldata = "", Hashtable header = null, CookieContainer _cookie = null, int retry = 1)
        {
            var data = HttpGet(url, urldata, header, _cookie, retry);
            // The whole body is decoded as UTF-8 before parsing; any exception from HttpGet passes
            // straight through.
            var json = System.Text.Encoding.UTF8.GetString(data, 0, data.Length);
            return JsonHelper.DeserializeToObject<T>(json);


        }


        /// <summary>
        /// Builds the same GET as HttpGet but returns at once. The callback runs when the response
        /// is ready and gets the request as AsyncState, so it has to call EndGetResponse on it and
        /// close the response itself. Note the parameter order differs from HttpGet: retry comes
        /// before _cookie.
        /// </summary>
        public void HttpGetAsync(string url, AsyncCallback callback, string urldata = "", Hashtable header = null, int retry = 1, CookieContainer _cookie = null)
        {
            if (urldata != string.Empty)
            {
                url += "?" + urldata;
            }
            HttpWebRequest request = null;
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
                request = WebRequest.Create(url) as HttpWebRequest;
                request.ProtocolVersion = HttpVersion.Version10;
            }
            else
            {
                request = WebRequest.Create(url) as HttpWebRequest;
            }
            request.Method = "GET";
            request.Timeout = _defaultTimeOut;
            request.CookieContainer = _cookie;
            request.ContentType = "text/html;charset=UTF-8";
            if (header != null)
            {
                foreach (DictionaryEntry de in header)
                {
                    request.Headers.Add(de.Key.ToString(), de.Value.ToString());
                }
            }

            // Passing the request as state is what lets the callback reach it later.
            request.BeginGetResponse(callback.Invoke, request);
        }

        /// <summary>
        /// Sends data as the body with the given verb, which defaults to POST; HttpSendInJson
        /// passes PUT, PATCH or DELETE here. The response is read to the end as a UTF-8 string. A
        /// null data array is sent as an empty body. The caller's contentType is used unchanged.
        /// </summary>
        public string HttpPost(string url, byte[] data, string contentType, Hashtable header = null, CookieContainer _cookie = null, int retry = 1, string method = "POST")
        {
            if (data == null) data = new byte[0];
            string result;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream outstream = null;
            Stream instream = null;
            try
            {
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
                    request = WebRequest.Create(url) as HttpWebRequest;
                    request.ProtocolVersion = HttpVersion.Version10;
                }
                else
                {
                    request = WebRequest.Create(url) as HttpWebRequest;
                }
                request.Method = method;
                request.Timeout = _defaultTimeOut;
                request.CookieContainer = _cookie;
                request.ContentType = contentType;
                if (header != null)
                {
                    foreach (DictionaryEntry de in header)
                    {
                        request.Headers.Add(de.Key.ToString(), de.Value.ToString());
                    }
                }
                //写body里数据
                using (Stream writer = request.GetRequestStream())
                {
                    writer.Write(data, 0, data.Length);
                    using (response = request.GetResponse() as HttpWebResponse)
                    {
                        instream = response.GetResponseStream();
                        using (var sr = new StreamReader(instream, System.Text.Encoding.UTF8))
                        {
                            // ReadToEnd collects the full reply before the streams are disposed.
                            result = sr.ReadToEnd();
                        }
                    }
                }
            }
            finally
            {
                if (outstream != null) { outstream.Close(); }
                if (instream != null) { instream.Close(); }
                if (response != null) { response.Close(); }
                if (request != null) { request.Abort(); }
            }

            // Reached only when no exception was thrown, so result is always assigned here.
            return result;
        }

        public T HttpPostInJson<T>(string url, string jsondata, string contentType, Hashtable header = null, CookieContainer _cookie = null, int retry = 1)
        {
            var data = new byte[0];
            // Null or empty jsondata sends a zero-length body; otherwise the text goes out as
            // UTF-8 bytes.
            if (!string.IsNullOrEmpty(jsondata))
            {
                data = Encoding.UTF8.GetBytes(jsondata);
            }
            var resultJson = HttpPost(url, data, contentType, header, _cookie, retry);
            return JsonHelper.DeserializeToObject<T>(resultJson);
        }

        /// <summary>
        /// As HttpPostInJson, sent with PUT.
        /// </summary>
        public T HttpPutInJson<T>(string url, string jsondata, string contentType, Hashtable header = null, CookieContainer _cookie = null, int retry = 1)
        {
            return HttpSendInJson<T>("PUT", url, jsondata, contentType, header, _cookie, retry);
        }

        /// <summary>
        /// As HttpPostInJson, sent with PATCH.
        /// </summary>
        public T HttpPatchInJson<T>(string url, string jsondata, string contentType, Hashtable header = null, CookieContainer _cookie = null, int retry = 1)
        {
            return HttpSendInJson<T>("PATCH", url, jsondata, contentType, header, _cookie, retry);
        }

        /// <summary>
        /// As HttpPostInJson, sent with DELETE.
        /// </summary>
        public T HttpDeleteInJson<T>(string url, string jsondata, string contentType, Hashtable header = null, CookieContainer _cookie = null, int retry = 1)
        {
            return HttpSendInJson<T>("DELETE", url, jsondata, contentType, header, _cookie, retry);
        }

        /// <summary>
        /// Shared by the PUT, PATCH and DELETE wrappers; it matches HttpPostInJson except that the
        /// verb is forwarded to HttpPost's method parameter.
        /// </summary>
        private T HttpSendInJson<T>(string method, string url, string jsondata, string contentType, Hashtable header, CookieContainer _cookie, int retry)
        {
            var data = new byte[0];
            if (!string.IsNullOrEmpty(jsondata))
            {
                data = Encoding.UTF8.GetBytes(jsondata);
            }
            var resultJson = HttpPost(url, data, contentType, header, _cookie, retry, method);
            return JsonHelper.DeserializeToObject<T>(resultJson);
        }

        /// <summary>
        /// Same as HttpPostInJson, except the UTF-8 bytes go through HttpPostGzip and are
        /// compressed, while the reply is still read as plain text.
        /// </summary>
        public T HttpPostInGzip<T>(string url, string jsondata, string contentType, Hashtable header = null, CookieContainer _cookie = null, int retry = 1)
        {
            var data = new byte[0];
            if (!string.IsNullOrEmpty(jsondata))
            {
                data = Encoding.UTF8.GetBytes(jsondata);
            }
            var resultJson = HttpPostGzip(url, data, contentType, header, _cookie, retry);
            return JsonHelper.DeserializeToObject<T>(resultJson);
        }


        /// <summary>
        /// Matches HttpPost apart from the body, which is compressed in full before sending, and
        /// the verb, which is always POST.
        /// </summary>
        public string HttpPostGzip(string url, byte[] data, string contentType, Hashtable header = null, CookieContainer _cookie = null, int retry = 1)
        {
            if (data == null)
            {
                data = new byte[0];
            }
            string result;
            // Compression happens before the try block, so a failure there leaves no request or
            // stream to clean up.
            byte[] bWriteData = GZipMemory(data);
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream outstream = null;
            Stream instream = null;
            try
            {
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
                    request = WebRequest.Create(url) as HttpWebRequest;
                    request.ProtocolVersion = HttpVersion.Version10;
                }
                else
                {
                    request = WebRequest.Create(url) as HttpWebRequest;
                }
                request.Method = "POST";
                request.Timeout = _defaultTimeOut;
                request.CookieContainer = _cookie;
                request.ContentType = contentType;
                if (header != null)
                {
                    foreach (DictionaryEntry de in header)
                    {
                        request.Headers.Add(de.Key.ToString(), de.Value.ToString());
                    }
                }
                //写body里数据
                using (Stream writer = request.GetRequestStream())
                {
                    writer.Write(bWriteData, 0, bWriteData.Length);

                    using (response = request.GetResponse() as HttpWebResponse)
                    {
                        instream = response.GetResponseStream();
                        using (var sr = new StreamReader(instream, System.Text.Encoding.UTF8))
                        {
                            result = sr.ReadToEnd();
                        }
                    }
                }
            }
            finally
            {
                if (outstream != null) { outstream.Close(); }
                if (instream != null) { instream.Close(); }
                if (response != null) { response.Close(); }
                if (request != null) { request.Abort(); }
            }

            return result;
        }



        /// <summary>
        /// Returns the gzip form of Buffer. Order matters: closing gzip first flushes the last
        /// compressed block and the gzip trailer into ms; reading ms earlier would give a cut-off
        /// stream. Closing gzip also closes ms, but MemoryStream.ToArray still works on a closed
        /// stream. An empty Buffer still yields a gzip header and trailer.
        /// </summary>
        public static byte[] GZipMemory(byte[] Buffer)
        {
            MemoryStream ms = new MemoryStream();
            System.IO.Compression.GZipStream gzip = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Compress);
            gzip.Write(Buffer, 0, Buffer.Length);
            gzip.Close();
            byte[] buf = ms.ToArray();
            ms.Close();
            return buf;
        }

        /// <summary>
        /// percent runs from 0 to 100; reporter is the progresscallbackreporter value handed back
        /// unchanged so one callback can tell uploads apart.
        /// </summary>
        public delegate void ReportProgress(int percent, string reporter = null);
        /// <summary>
        /// Builds a multipart/form-data body fully in memory, sends it in chunks while reporting
        /// progress, and returns the raw response bytes. With null or empty formdata no body is
        /// built and no response is read, so the result is null.
        /// </summary>
        public byte[] HttpFormPost(string url, List<FormItem> formdata, Hashtable header = null, CookieContainer _cookie = null, int retry = 1,
            ReportProgress progresscallback = null, string progresscallbackreporter = null)
        {
            byte[] result = null;
            // The boundary is the current tick count in hex (ticks of 255 would give "ff"), so
            // each call gets a new one.
            string Boundary = DateTime.Now.Ticks.ToString("x");//边界符



            // {0} is the field name and {1} the file name; the file bytes follow right after the
            // blank line.
            string fileFormdataTemplate = "--" + Boundary +
        "\r\nContent-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n";
            // {0} is the field name and {1} the value, written inline with no escaping.
            string dataFormdataTemplate = "--" + Boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream outstream = null;
            Stream instream = null;
            long SendBytes = 0;
            try
            {
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
                    request = WebRequest.Create(url) as HttpWebRequest;
                    request.ProtocolVersion = HttpVersion.Version10;
                }
                else
                {
                    request = WebRequest.Create(url) as HttpWebRequest;
                }
                request.Method = "POST";
                request.Timeout = _defaultTimeOut * 5; //上传文件暂时是完整的5倍超时时间
                request.CookieContainer = _cookie;
                request.UserAgent = @"Mozilla/5.0 (Windows; U; Windows NT 6.1; zh-CN; rv:1.9.2.6)";
                // Sends Connection: close, so the connection is not reused after this upload.
                request.KeepAlive = false;
                if (header != null)
                {
                    foreach (DictionaryEntry de in header)
                    {
                        request.Headers.Add(de.Key.ToString(), de.Value.ToString());
                    }
                }

                if (formdata != null && formdata.Count > 0)
                {
                    // The boundary in this header must match the one written between the parts, or
                    // the server cannot split them.
                    request.ContentType = "multipart/form-data; boundary=" + Boundary;

                    using (MemoryStream ms = new MemoryStream())//读写到内存中
                    {
                        var fc = formdata.Count;
                        for (int i = 0; i < fc; i++)
                        {
                            var p = formdata[i];
                            string formitem = "";
                            // Parts after the first start with CRLF so each boundary begins on its
                            // own line; the footer adds the CRLF before the closing boundary.
                            if (i > 0)
                            {
                                formitem = "\r\n";
                            }
                            if (p.isfile)
                            {
                                formitem += string.Format(fileFormdataTemplate, p.key, Path.GetFileName(p.value));
                                var bformitembuffer = Encoding.UTF8.GetBytes(formitem);
                                ms.Write(bformitembuffer, 0, bformitembuffer.Length);

                                // File.OpenRead throws if the path is missing, which stops the
                                // upload before anything is sent.
                                using (var fs = File.OpenRead(p.value))
                                {
                                    byte[] buffer = new byte[1024];
                                    int bytesRead = 0;
                                    while ((bytesRead = fs.Read(buffer, 0, buffer.Length)) != 0)
                                    {
                                        ms.Write(buffer, 0, bytesRead);
                                    }
                                }
                            }
                            else
                            {
                                formitem += string.Format(dataFormdataTemplate, p.key, p.value);
                                var bformitembuffer = Encoding.UTF8.GetBytes(formitem);
                                ms.Write(bformitembuffer, 0, bformitembuffer.Length);
                            }
                        }
                        //结尾 
                        var footer = Encoding.UTF8.GetBytes("\r\n--" + Boundary + "--\r\n");
                        ms.Write(footer, 0, footer.Length);

                        // It must be set before GetRequestStream, since HttpWebRequest does not
                        // allow changing it once the request stream is open.
                        request.ContentLength = ms.Length; //写过以后就是内容的总长度，因为他是二进制值而不是字符串  
                        // Rewinds the buffer, which is left at its end after writing; without this
                        // the first Read returns 0 and no body is sent.
                        ms.Position = 0L;
                        using (var outStream = request.GetRequestStream())
                        {
                            byte[] buffer = new byte[2046];
                            int bytesRead = 0;
                            while ((bytesRead = ms.Read(buffer, 0, buffer.Length)) != 0)
                            {
                                outStream.Write(buffer, 0, bytesRead);
                                SendBytes += bytesRead;
                                if (progresscallback != null)
                                {
                                    // Integer percent of bytes sent: with ms.Length 5000, reads of
                                    // 2046, 2046 and 908 report 40, 81 and 100.
                                    progresscallback((int)(SendBytes * 100 / ms.Length), progresscallbackreporter);
                                }
                            }
                        }
                        using (response = request.GetResponse() as HttpWebResponse)
                        {
                            instream = response.GetResponseStream();
                            using (var rms = new MemoryStream())
                            {
                                byte[] rbuffer = new byte[1024];
                                int rread = 0;
                                // Same chunked read as HttpGet, collecting the whole response
                                // before it is returned.
                                while ((rread = instream.Read(rbuffer, 0, rbuffer.Length)) > 0)
                                {
                                    rms.Write(rbuffer, 0, rread);
                                }
                                result = rms.ToArray();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("upload fail,file:{0},total bytescount:{1}", formdata != null && formdata.Count > 6 ? formdata[6].value : null, SendBytes);
                throw ex;
            }
            finally
            {
                if (outstream != null) { outstream.Close(); }
                if (instream != null) { instream.Close(); }
                if (response != null) { response.Close(); }
                if (request != null) { request.Abort(); }
            }

            return result;
        }

        /// <summary>
        /// Creates the target's parent folder if it is missing, then WebClient.DownloadFile writes
        /// the file, replacing any file already there. It does not use the timeout or headers of
        /// the other methods, and download errors reach the caller.
        /// </summary>
        public void DownLoadFileGet(string url, string localpath)
        {
            var dt = Path.GetDirectoryName(localpath);
            if (!Directory.Exists(dt)) Directory.CreateDirectory(dt);
            WebClient wc = new WebClient();
            wc.DownloadFile(url, localpath);
        }
        private bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            // Accepts a server certificate only when the platform's own checks found no error, so
            // a name mismatch or an untrusted chain makes the request fail with a WebException.
            return errors == SslPolicyErrors.None;
        }

        #endregion
    }

    /// <summary>
    /// One part of an HttpFormPost body: key is the field name; value is the text to send, or, when
    /// isfile is true, the path of a local file whose contents are uploaded.
    /// </summary>
    public class FormItem
    {
        public string key;
        public string value;
        public bool isfile;
        public string filename;
        public FormItem(string key, string value, bool isfile = false, string filename = "")
        {
            this.key = key;
            this.value = value;
            this.isfile = isfile;
        }
    }
}
