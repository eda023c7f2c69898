using MivaLor.DiamondScanner.Entity.Child;
using System.Collections.Generic;

namespace MivaLor.DiamondScanner.Entity
{
    /// <summary>
    /// Engine reply, also built locally for cancel, exception and empty-reply outcomes.
    /// </summary>
    public class DiaResult
    {
        /// <summary>
        /// 钻石内部面的类型集合，如台面、亭面等；第一个为normal方向
        /// </summary>
        public List<Facet> Facets {  get; set; }
        /// <summary>
        /// 算法基础尺寸输出
        /// </summary>
        public Measurements Measurements { get; set; }

        /// <summary>
        /// 钻石规则
        /// </summary>
        public string Standard { get; set; }
        /// <summary>
        /// 钻石形状
        /// </summary>
        public string Shape { get; set; }

        /// <summary>
        /// 冠部类型
        /// </summary>
        public string CrownType { get; set; }

        /// <summary>
        /// 亭部类型
        /// </summary>
        public string PavType { get; set; }

        /// <summary>
        /// 钻石cut文本代码, 如：ID,VG,EX,EX,EX,GD,MD,R
        /// </summary>
        public string DiamondCode { get; set; }

        /// <summary>
        ///     错误信息
        /// </summary>
        public string ErrorMsg { get; set; }

        /// <summary>
        /// Holds an ErrorKeys value on local failures; otherwise whatever the engine reports.
        /// </summary>
        public string Status { get; set; }

        public string DeviceId { get; set; }
    }
}
