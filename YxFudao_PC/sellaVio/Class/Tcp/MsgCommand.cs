/*
 * Builds and recognises MSG protocol command strings on top of the Command base class. Builder
 * methods create a command from a MSGCommandType, which sets its name and its CTR or COD type.
 * They then clear the content list, add parameters in order and serialize with GetCmdStr. Checker
 * methods first confirm the command name through IsTargetCommand and then read positional
 * parameters, returning false when the name does not match.
 */
using sellaVio.Class.Drawing;
using sellaVio.Class.Fudao;
using System;

namespace sellaVio.Class.Tcp
{
    public class MsgCommand : Command
    {
        /// <summary>
        /// Compares CmdName with each enum name and returns the first match; when nothing matches,
        /// such as a string with an unrecognised name, it returns Unkown.
        /// </summary>
        public MSGCommandType CurentCommadType
        {
            get
            {
                foreach (var item in typeof(MSGCommandType).GetEnumValues())
                {
                    if (item.ToString()==this.CmdName)
                    {
                        return (MSGCommandType)item;
                    }
                }
                return MSGCommandType.Unkown;
            }
        }

        /// <summary>
        /// ParseCmdVal from Command fills the name and parameters that the type check and the
        /// checkers read.
        /// </summary>
        public MsgCommand(string cmdstr) {
            ParseCmdVal(cmdstr);
        }

        public MsgCommand(MSGCommandType targettype)
        {
            this.CmdName = targettype.ToString();
            InitialCmdType(targettype);
        }
        private void InitialCmdType(MSGCommandType targettype) {
            // Both bounds are exclusive: 1500 gives CTR and 3500 gives COD, while 1000, 2999,
            // 3000, 3999 or any value outside both ranges leave CmdType as it was.
            if ((int)targettype>1000&&(int)targettype<2999)
            {
                this.CmdType = CommandType.CTR;
                return;
            }
            if ((int)targettype>3000&&(int)targettype<3999)
            {
                this.CmdType = CommandType.COD;
                return;
            }
        }

        #region  获取命令字字符创
        /// <summary>
        /// 获取发送
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public static string GetVersionCmdStr(int val)
        {
            MsgCommand cmd = new MsgCommand(MSGCommandType.Version);
            // Clearing first makes val the only parameter in the resulting string.
            cmd.CommanContentList.Clear();
            cmd.CommanContentList.Add(val.ToString());
            string outstr = cmd.GetCmdStr();
            return outstr;
        }

        public static string GetUserNameCmdStr(string UserName)
        {
            MsgCommand cmd = new MsgCommand(MSGCommandType.UserName);
            cmd.CommanContentList.Clear();
            cmd.CommanContentList.Add(UserName.ToString());
            string outstr = cmd.GetCmdStr();
            return outstr;
        }

        public static string GetBpsidCmdStr(string sid)
        {
            MsgCommand cmd = new MsgCommand(MSGCommandType.BpSid);
            cmd.CommanContentList.Clear();
            cmd.CommanContentList.Add(sid);
            string outstr = cmd.GetCmdStr();
            return outstr;
        }

        public static string GetSyncConnCmdStr()
        {
            // SyncConn is built with no parameters at all.
            MsgCommand cmd = new MsgCommand(MSGCommandType.SyncConn);
            cmd.CommanContentList.Clear();
            string outstr = cmd.GetCmdStr();
            return outstr;
        }
        /// <summary>
        /// 信令通知已收到
        /// </summary>
        /// <param name="mid"></param>
        /// <returns></returns>
        public static string GetSMSGACKCmdStr(string mid)
        {
            // mid is sent back as the single parameter.
            MsgCommand cmd = new MsgCommand(MSGCommandType.SMSGACK);
            cmd.CommanContentList.Clear();
            cmd.CommanContentList.Add(mid);
            string outstr = cmd.GetCmdStr();
            return outstr;
        }
        #endregion

        #region 命令的检查
        /// <summary>
        /// 检查返回版本号合法性
        /// </summary>
        /// <param name="cmd"></param>
        public static bool MsgVersionRes(Command cmd)
        {
            if (IsTargetCommand(cmd, MSGCommandType.VersionRes) == false)
            {
                return false;
            }
            // Only a first parameter of exactly "0" counts as success, and any other value returns
            // false.
            if (cmd.GetCmdParamVal(0) == "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 用户登录返回函数
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static bool MsgLoginRes(Command cmd)
        {
            if (IsTargetCommand(cmd, MSGCommandType.LoginRes) == false)
            {
                return false;
            }
            // As with VersionRes, "0" in the first parameter is the only success value.
            if (cmd.GetCmdParamVal(0)=="0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 获取到达服务器的数据报丢包情况和时间翻转
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public static bool MsgSyncConnAck(Command cmd,ref long time)
        {
            if (IsTargetCommand(cmd, MSGCommandType.SyncConnAck) == false)
            {
                return false;
            }
            // If the first parameter cannot be read as a number, time falls back to 0 through
            // ToLongDefault, and the method still returns true because the name matched.
            time = StringUtility.ToLongDefault(cmd.GetCmdParamVal(0), 0);
            return true;
        } 
        /// <summary>
        /// 检查是否是信令通知命令，如果是，抽取出发送总量和消息id
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="scount"></param>
        /// <param name="mid"></param>
        /// <returns></returns>
        public static bool MsgSMSGRES(Command cmd,ref int scount,ref int mid)
        {
            if (IsTargetCommand(cmd, MSGCommandType.SMSGRES) == false)
            {
                return false;
            }
            // Parameters are read by position: index 0 is scount and index 1 is mid, each falling
            // back to 0.
            int index = 0;
            scount = StringUtility.ToInt32Default(cmd.GetCmdParamVal(index++), 0);
            mid = StringUtility.ToInt32Default(cmd.GetCmdParamVal(index++), 0);
            return true;
        }
        /// <summary>
        /// 检查是否是对应类型消息
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="targettype"></param>
        /// <returns></returns>
        public static bool IsTargetCommand(Command cmd,MSGCommandType targettype) {
            // A null command counts as no match, so every checker returns false for null.
            if (cmd == null) { return false; }
            if (cmd.CmdName != targettype.ToString())
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
