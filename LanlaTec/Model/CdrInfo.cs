#pragma warning disable CS1591

namespace LanlaTec.Model
{
    /// <summary>
    /// 通话记录
    /// </summary>
    public class CdrInfo
    {
        /// <summary>
        /// 通话uuid
        /// </summary>
        public string unid { get; set; }

        /// <summary>
        /// 警号
        /// </summary>
        public int CallID { get; set; }

        /// <summary>
        /// 通话类型
        /// </summary>
        public string callType { get; set; }

        /// <summary>
        /// 通话方向
        /// </summary>
        public string callDirection { get; set; }

        /// <summary>
        ///对方号码
        /// </summary>
        public string remotePartyNumber { get; set; }

        /// <summary>
        ///对方姓名
        /// </summary>
        public string remotePartyName { get; set; }

        /// <summary>
        ///回答时间
        /// </summary>
        public string answerStamp { get; set; }

        /// <summary>
        ///开始时间
        /// </summary>
        public string callStamp { get; set; }

        /// <summary>
        ///结束时间
        /// </summary>
        public string endStamp { get; set; }

        /// <summary>
        /// 是否回答
        /// </summary>
        public bool isAnswer { get; set; }

        /// <summary>
        /// 通话时长
        /// </summary>
        public string duration { get; set; }
    }
}
