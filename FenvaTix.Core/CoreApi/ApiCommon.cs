/*
 * Declares three enums for API calls: result codes, the property-name casing a converter can use,
 * and the kinds of HTTP request.
 */
namespace FenvaTix.Core.CoreApi
{
    public enum ErrorCode
    {
        /// <summary>
        /// Negative codes are kept apart from SUCCESS (0) and the positive codes; 1000, 1001, 1005
        /// and 1101 match the numbers in ApiErrorCode.
        /// </summary>
        PARAM_ERROR = -1,
        NET_EXCEPTION = -100,
        JSON_ERROR = -200,

        SUCCESS = 0,                  //成功
        NO_ITEM_NOW = 1,
        INTERNAL_ERR = 1000,          //服务器内部错误
        PARAM_ERR = 1001,             //参数错误
        GLOBAL_ERR = 1002,
        NO_RIGHTS = 1003,
        ALREADY_EXISTS = 1004,        //记录已经存在
        AUTH_FAIL = 1005,             //用户名或密码错误
        NOT_FOUND = 1006,             //无相关记录
        NOT_MATCH = 1007,             //不匹配
        OCCUPIED = 1008,              //客户端处于上一次操作的执行中
        API_CLOSED = 1009,            //关闭API调用
        INVALID_COOKIE = 1101,        //非法的cookie
    }

    public enum ConverterPropertyNameCase
    {
        None = 0,
        CamelCase = 1,
        PascalCase = 2
    }

    public enum HttpRequestType
    {
        /// <summary>
        /// Get is 0 and each later member counts up by one, so Patch is 6; inserting a member
        /// shifts any value stored as a number.
        /// </summary>
        Get=0,
        Post,
        PostJson,
        PostGzip,
        Delete,
        Put,
        Patch
    }
}
