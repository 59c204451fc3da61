// Stand-in for KsCloudStore of the KS3 cloud storage SDK: stores a local file under an object key in a bucket by
// an HTTP PUT to {endpoint}/{bucket}/{key} (the local backend keeps it and serves it back at the same address).
// The endpoint is appSettings "Ks3EndpointUrl" when set, else the one given to the constructor.
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace KS3
{
    public class KsCloudStore
    {
        private readonly string accessKey;
        private readonly string secretKey;
        private readonly string bucketName;
        private readonly string endpoint;

        public KsCloudStore(string accessKey, string secretKey, string bucketName, string endpoint)
        {
            this.accessKey = accessKey;
            this.secretKey = secretKey;
            this.bucketName = bucketName;
            string configured = null;
            try { configured = ConfigurationManager.AppSettings["Ks3EndpointUrl"]; } catch (ConfigurationErrorsException) { }
            this.endpoint = (string.IsNullOrEmpty(configured) ? endpoint : configured).TrimEnd('/');
        }

        /// <summary>The address the object key is stored at and served from.</summary>
        private string GetObjectUrl(string key)
        {
            return endpoint + "/" + Uri.EscapeDataString(bucketName ?? string.Empty) + "/" + EscapeKey(key);
        }

        /// <summary>Uploads the file at localPath as key; true when the store accepted it.</summary>
        public bool UpLoadFile(string key, string localPath)
        {
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(localPath) || !File.Exists(localPath)) return false;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GetObjectUrl(key));
                request.Method = "PUT";
                request.ContentType = "application/octet-stream";
                request.Timeout = 120000;
                request.ReadWriteTimeout = 120000;
                string date = DateTime.UtcNow.ToString("r");
                request.Headers["x-kss-date"] = date;
                request.Headers["Authorization"] = "KSS " + accessKey + ":" + Sign("PUT\n\napplication/octet-stream\n" + date + "\n/" + bucketName + "/" + key);
                FileInfo info = new FileInfo(localPath);
                request.ContentLength = info.Length;
                using (Stream body = request.GetRequestStream())
                using (FileStream fs = info.OpenRead())
                {
                    fs.CopyTo(body);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    int status = (int)response.StatusCode;
                    return status >= 200 && status < 300;
                }
            }
            catch (WebException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }

        private string Sign(string text)
        {
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(secretKey ?? string.Empty)))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)));
            }
        }

        private static string EscapeKey(string key)
        {
            string[] parts = key.TrimStart('/').Split('/');
            for (int i = 0; i < parts.Length; i++) parts[i] = Uri.EscapeDataString(parts[i]);
            return string.Join("/", parts);
        }
    }
}
