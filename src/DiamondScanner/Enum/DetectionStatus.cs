using System;

namespace MivaLor.DiamondScanner.Enum
{
    /// <summary>
    /// 检测状态
    /// </summary>
    public enum DetectionStatus
    {
        /// <summary>
        /// 未开始
        /// </summary>
        NotStart,
        /// <summary>
        /// 检测中
        /// </summary>
        Detecting,
        /// <summary>
        /// 完成
        /// </summary>
        Complete,
        /// <summary>
        /// 检测失败
        /// </summary>
        Fail,
        /// <summary>
        /// 取消
        /// </summary>
        Cancel
    }
}
