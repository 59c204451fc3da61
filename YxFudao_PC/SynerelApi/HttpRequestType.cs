/*
 * HTTP methods and POST body encodings a request can use.
 */
namespace YxFudao_PC.SynerelApi
{
    public enum HttpRequestType
    {
        Get = 0,
        Post = 1,
        /// <summary>
        /// Implicit values continue from Post = 1: PostJson 2, PostGzip 3, PostQosZip 4, Delete 5,
        /// Put 6, Patch 7.
        /// </summary>
        PostJson,
        PostGzip,
        // 压缩的json请求
        PostQosZip,
        Delete,
        Put,
        Patch,
    }
}
