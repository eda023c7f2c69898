using System;
using System.ComponentModel;

namespace MivaLor.DiamondScanner.Enum
{
    /// <summary>
    /// 检测流程状态
    /// </summary>
    public enum DetectionStatus
    {
        /// <summary>
        /// 检测未开始
        /// </summary>
        [Description("未开始")]
        NotStart = 0,

        /// <summary>
        /// 检测中
        /// </summary>
        [Description("检测中")]
        Detecting = 1,

        /// <summary>
        /// 检测完成（检测方法运行结束，无论返回数据是否正常）
        /// </summary>
        [Description("检测完成（检测方法运行结束，不考虑返回内容是否正确）")]
        Complete = 2,

        /// <summary>
        /// 检测取消
        /// </summary>
        [Description("检测取消（用户主动取消）")]
        Cancel = -2,

        /// <summary>
        /// 检测失败
        /// </summary>
        [Description("检测失败（检测过程异常退出）")]
        Fail = -1
    }
}
