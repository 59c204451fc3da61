using System;

namespace YxFudao_PC.Model
{
    //网络请求结果类型
    public enum ResultCode
    {
        //请求成功
        Sucess,
        //请求失败
        Fail,
        //异常
        Exception,
        //中断
        Abort
    }
}
