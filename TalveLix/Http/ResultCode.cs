/*
 * Declares two outcome enums: a four-member result code, and status codes numbered 0 to 4 plus 99
 * for anything else.
 */
using System;
using System.Runtime.Serialization.Json;

namespace TalveLix.Http
{
    public enum ResultCode
    {
        Sucess,
        Fail,
        Exception,
        Abort
    }

    public enum SynerelHttpStatusCodes
    {
        OK = 0,
        ConnectFail = 1,
        Timeout = 2,
        NotFound = 3,
        SSLError = 4,
        Other = 99
    }
   
}
