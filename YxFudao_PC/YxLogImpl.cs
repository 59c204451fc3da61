/*
 * Implements IYxLog by forwarding each error and info call, with or without an exception, straight
 * to the matching LogManager.WriteError or LogManager.WriteInfo method, unchanged.
 */
using System;
using TalveLix;
using TalveLix.Log;

namespace YxFudao_PC
{
    public class YxLogImpl : IYxLog
    {
        public void Error(string strerror)
        {
            LogManager.WriteError(strerror);
        }

        public void Error(string strerror, Exception ex)
        {
            LogManager.WriteError(strerror, ex);
        }

        public void Info(string strinfo)
        {
            LogManager.WriteInfo(strinfo);
        }

        public void Info(string strinfo, Exception ex)
        {
            LogManager.WriteInfo(strinfo, ex);
        }
    }
}
