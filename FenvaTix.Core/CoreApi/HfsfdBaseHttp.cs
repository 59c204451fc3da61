/*
 * Sends synchronous HTTP requests through HttpWebRequest and reports failure through an
 * HfsfdHttpStatus instead of throwing. GET and POST callers pass that status by ref, while PUT,
 * PATCH and DELETE create their own, so their callers see a failure only as an empty or error-body
 * result. All five verbs go through send, which applies the timeouts, header and UTF-8 body; on a
 * WebException it classifies the failure with toStatusCode and still reads any body the server
 * returned. CustomJsonConverter is independent of the HTTP code and works only when reading: it
 * renames keys recursively before binding.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TalveLix.Http;

namespace FenvaTix.Core.CoreApi
{
    /// <summary>
    /// Outcome of the last HTTP exchange: OK, or why no usable answer came (connection, timeout,
    /// not found, TLS, other) with the description the network layer gave.
    /// </summary>
    public class HfsfdHttpStatus
    {
        /// <summary>
        /// Every path through send overwrites both fields, so a status object reused across calls
        /// never keeps an earlier result.
        /// </summary>
        public SynerelHttpStatusCodes StatusCode = SynerelHttpStatusCodes.OK;
        public string StatusDescription = string.Empty;
    }

    /// <summary>
    /// Synchronous HTTP for the core API. Every request carries the client description
    /// (RTHeaderValue, URL-encoded JSON) in the "RTHeaderValue" header. The response body is
    /// returned as text, also for an error status that has a body; "" when nothing came back.
    /// </summary>
    public static class HfsfdBaseHttp
    {
        private const string HEADER_NAME = "RTHeaderValue";
        /// <summary>
        /// 15 * 1000 ms is 15 seconds, used both for waiting on the response (Timeout) and for each
        /// stream read or write (ReadWriteTimeout).
        /// </summary>
        private const int TIMEOUT_MS = 15 * 1000;

        public static string SyncGet(string url, string data, ref HfsfdHttpStatus status, string header)
        {
            string fullUrl = url;
            if (!string.IsNullOrEmpty(data))
            {
                // data must already be encoded query text and is appended as is: url "/a?x=1" with
                // data "y=2" gives "/a?x=1&y=2", and url "/a" gives "/a?y=2".
                fullUrl = url + (url.Contains("?") ? "&" : "?") + data;
            }
            // A GET never sends a body; its data travels only in the query string built above.
            return send(fullUrl, "GET", null, null, header, ref status);
        }

        public static string SyncPost(string url, string data, ref HfsfdHttpStatus status, string contentType, string header)
        {
            return send(url, "POST", data, contentType, header, ref status);
        }

        public static string SyncPut(string url, string data, string contentType, string header)
        {
            // The status is local, so a failure here is visible to the caller only through the
            // returned text and the error log.
            HfsfdHttpStatus status = new HfsfdHttpStatus();
            return send(url, "PUT", data, contentType, header, ref status);
        }

        public static string syncPatch(string url, string data, string contentType, string header)
        {
            HfsfdHttpStatus status = new HfsfdHttpStatus();
            return send(url, "PATCH", data, contentType, header, ref status);
        }

        public static string SyncDelete(string url, string data, string contentType, string header)
        {
            HfsfdHttpStatus status = new HfsfdHttpStatus();
            return send(url, "DELETE", data, contentType, header, ref status);
        }

        private static string send(string url, string method, string data, string contentType, string header, ref HfsfdHttpStatus status)
        {
            // A null status passed by ref is replaced, and the caller's variable receives the new
            // instance.
            if (status == null)
            {
                status = new HfsfdHttpStatus();
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                request.Timeout = TIMEOUT_MS;
                request.ReadWriteTimeout = TIMEOUT_MS;
                if (!string.IsNullOrEmpty(header))
                {
                    request.Headers[HEADER_NAME] = header;
                }
                // A body is written only for non-GET methods with non-null data; an empty string
                // still sends a zero-length body with a content type.
                if (data != null && method != "GET")
                {
                    request.ContentType = string.IsNullOrEmpty(contentType) ? "application/x-www-form-urlencoded" : contentType;
                    byte[] bytes = Encoding.UTF8.GetBytes(data);
                    // ContentLength is the UTF-8 byte count, not the character count: "é" is one
                    // character but two bytes.
                    request.ContentLength = bytes.Length;
                    using (Stream requestStream = request.GetRequestStream())
                    {
                        requestStream.Write(bytes, 0, bytes.Length);
                    }
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // GetResponse throws a WebException for an error status, so reaching this
                    // point means the server answered with success, and the status is set to OK
                    // whatever the exact code.
                    status.StatusCode = SynerelHttpStatusCodes.OK;
                    status.StatusDescription = response.StatusDescription;
                    return readBody(response);
                }
            }
            catch (WebException ex)
            {
                // The response is non-null when the server answered with an error status, and null
                // when no answer came at all (connection, name lookup, timeout).
                HttpWebResponse response = ex.Response as HttpWebResponse;
                status.StatusCode = toStatusCode(ex, response);
                // Gives text such as "404 Not Found" when the server answered, otherwise the
                // exception's own message.
                status.StatusDescription = response != null ? string.Format("{0} {1}", (int)response.StatusCode, response.StatusDescription) : ex.Message;
                FenvaTixLogger.Error(string.Format("{0} {1} failed:{2}", method, url, status.StatusDescription));
                if (response != null)
                {
                    // The error response is disposed after its body is read; the caller gets that
                    // body, and only the status shows the request failed.
                    using (response)
                    {
                        return readBody(response);
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                // Other exceptions, such as a malformed URL rejected by WebRequest.Create, are
                // reported as Other with no body.
                status.StatusCode = SynerelHttpStatusCodes.Other;
                status.StatusDescription = ex.Message;
                FenvaTixLogger.Error(string.Format("{0} {1} failed", method, url), ex);
                return "";
            }
        }

        private static string readBody(HttpWebResponse response)
        {
            // The body is always decoded as UTF-8, whatever charset the response declares.
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static SynerelHttpStatusCodes toStatusCode(WebException ex, HttpWebResponse response)
        {
            // 404 is checked first because an HTTP error arrives as ProtocolError, which would
            // otherwise fall to Other; every other error status does end up as Other.
            if (response != null && response.StatusCode == HttpStatusCode.NotFound)
            {
                return SynerelHttpStatusCodes.NotFound;
            }
            switch (ex.Status)
            {
                case WebExceptionStatus.ConnectFailure:
                case WebExceptionStatus.NameResolutionFailure:
                case WebExceptionStatus.ProxyNameResolutionFailure:
                    return SynerelHttpStatusCodes.ConnectFail;
                case WebExceptionStatus.Timeout:
                    return SynerelHttpStatusCodes.Timeout;
                case WebExceptionStatus.TrustFailure:
                case WebExceptionStatus.SecureChannelFailure:
                    return SynerelHttpStatusCodes.SSLError;
                default:
                    return SynerelHttpStatusCodes.Other;
            }
        }
    }

    /// <summary>
    /// Reads JSON whose property names contain characters a C# member cannot have (such as "-" or
    /// "."): every property name is passed through ProperyNameConverter before the object is
    /// filled, e.g. "rtc-token" becomes "rtc_token".
    /// </summary>
    public class CustomJsonConverter : JsonConverter
    {
        /// <summary>
        /// When null, property names are kept unchanged.
        /// </summary>
        public Func<string, string> ProperyNameConverter { get; set; }

        public override bool CanWrite
        {
            get { return false; }
        }

        public override bool CanConvert(Type objectType)
        {
            // It accepts every type, so the types it handles are decided only by where the
            // converter is attached.
            return true;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JToken token = JToken.Load(reader);
            // The whole value is loaded into a token tree, renamed, and then bound to objectType,
            // so names are matched after conversion.
            return rename(token).ToObject(objectType);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Json.NET does not call WriteJson when CanWrite is false, so serializing falls back
            // to its normal handling.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Rebuilds objects and arrays at every depth with converted names: {"a-b":[{"c-d":1}]}
        /// becomes {"a_b":[{"c_d":1}]} under a "-" to "_" converter.
        /// </summary>
        private JToken rename(JToken token)
        {
            JObject obj = token as JObject;
            if (obj != null)
            {
                JObject renamed = new JObject();
                foreach (JProperty property in obj.Properties())
                {
                    string name = ProperyNameConverter != null ? ProperyNameConverter(property.Name) : property.Name;
                    // If two source names convert to the same name, the later property overwrites
                    // the earlier one: "a-b" and "a_b" both become "a_b", and the last value wins.
                    renamed[name] = rename(property.Value);
                }
                return renamed;
            }
            JArray array = token as JArray;
            if (array != null)
            {
                JArray renamed = new JArray();
                foreach (JToken item in array)
                {
                    renamed.Add(rename(item));
                }
                return renamed;
            }
            // Primitive values, string values included, are returned unchanged; only property
            // names are converted.
            return token;
        }
    }
}
