using TorteNix;
using GeneralLib;

namespace SolveNor
{
    /// <summary>
    /// 手持器应答数据填充器
    /// </summary>
    public class ARSRequest
    {
        /// <summary>
        /// 通道数据认证接口 20110819
        /// </summary>
        public BaseConnection BaseConnection { get; set; }

        /// <summary>
        /// 是否允许下发，对于演示模式收到数据不上报
        /// </summary>
        public bool ReauestEnabled { get; set; }
    }
}
