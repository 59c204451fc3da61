using System;
using System.Collections.Generic;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 金山云的配置信息
    /// </summary>
    public class KsConfig
    {
        /// <summary>
        /// Access Key ID和Access Key Secret一起使用，用于请求的签名和加密
        /// </summary>
        public string ak;
        /// <summary>
        /// 上传策略，一条长度为16kb的json字符串，描述了本次上传所需要的想关授权信息。
        /// 该上传策略使本。若上传过程中发生异常，将返回空数组。若上传成功，将返回对应文件的key。
        /// json字符串如下    {"scope": "lorroro","deadline": 1495584285,"insertOnly": 1}
        /// </summary>
        public string policy;
        /// <summary>
        /// 用于验证本次上传的合法性
        /// </summary>
        public string signature;
        /// <summary>
        /// 对象所在的存储桶(Bucket)的名称，如 lorroro
        /// </summary>
        public string bucket;
        /// <summary>
        /// KS3分配的域名
        /// </summary>
        public string host;

        /// <summary>
        /// 文件保存的云端路径
        /// </summary>
        public string keyPrefix;

        /// <summary>
        /// 上次刷新网址的时间
        /// </summary>
        public DateTime refreshTime;
    }


    /// <summary>
    /// 金山云根据key获取地址
    /// </summary>
    public class KsToUrlData
    {
        /// <summary>
        /// Addresses returned for a key lookup. If the response omits the list, Newtonsoft.Json
        /// leaves it null.
        /// </summary>
        public List<string> urls;
    }

    /// <summary>
    /// 金山云根据文件全路径路径获取文件上传后的键值
    /// </summary>
    public class KsPostUrlsData
    {
        /// <summary>
        /// Keys of uploaded files. The upload policy note says a failed upload returns an empty
        /// array instead of keys.
        /// </summary>
        public List<string> keys;

    }

}
