/*
 * Summary scalars for one scanned stone, which Scanner deserializes from the detector's reply as
 * DiaResult.Measurements. Most quantities appear as a base value with some of DEV, MIN and MAX
 * beside it, and fifteen _DETAIL properties link to the per-series classes. Every double defaults
 * to 0.0 when its key is missing, while the detail objects, and Measurements itself inside
 * DiaResult, stay null. Vector, the x/y/z point type used by Facet.coords, also lives here.
 */
namespace MivaLor.DiamondScanner.Entity.Child
{
    public class Measurements
    {
        public double VOLUME { get; set; }
        /// <summary>
        ///     (%);基于scan输出的钻石直径，基于diameterPro={D1..D16}，通过取极差中位数得到钻石基础直径
        /// </summary>
        public double DIAMETER { get; set; }

        /// <summary>
        /// 直径均匀度，基于16个diameterPro={D1..D16}，通过范围(全距)法计算得到，80毫米以上时，均匀度取值为实际值偏移0.1
        ///(σ = (最大值 - 最小值) / d2  d2为常量系数 GetConstant )；
        /// </summary>        
        public double DIAMETER_DEV { get; set; }

        /// <summary>
        ///     (%);水平面，半部边到对边的距离，无量纲
        /// </summary>
        public double M1 { get; set; }

        /// <summary>
        ///     (%);垂直面，high上半部到下半部的距离，无量纲
        /// </summary>
        public double M2 { get; set; }

        /// <summary>
        ///     (%);沿河中线，high上半部到下半部的距离
        /// </summary>
        public double M3 { get; set; }

        /// <summary>
        ///     (%);TableSpot，基于当前TablePiece的各对边边到边轴距最小值，基于每个TablePiece的(eachpair/2+minimasvalue)/height计算得到的TablePiece最小值
        /// </summary>
        public double TABLE { get; set; }

        /// <summary>
        /// TABLE has MIN and MAX but no DEV. The set of companions differs per quantity, so check
        /// each stem before assuming a DEV field exists.
        /// </summary>
        public double TABLE_MIN { get; set; }


        public double TABLE_MAX { get; set; }

        /// <summary>
        ///     (%);冠部高度高度，通过2DCrowns对边倾斜角(CrownAngleMaintainPro)和"Bezel宽度(tb)"计算得到的
        /// </summary>
        public double CROWN_HEIGHT { get; set; }

        /// <summary>
        /// The crown-height companions use the short stem CROWN_H_, so their JSON keys are
        /// CROWN_H_DEV, CROWN_H_MIN and CROWN_H_MAX, not CROWN_HEIGHT_DEV.
        /// </summary>
        public double CROWN_H_DEV { get; set; }

        public double CROWN_H_MIN { get; set; }

        public double CROWN_H_MAX { get; set; }

        /// <summary>
        ///     (%);冠部角度
        /// </summary>
        public double CROWN_ANGLE { get; set; }

        public double CROWN_ANGLE_DEV { get; set; }

        public double CROWN_ANGLE_MIN { get; set; }

        public double CROWN_ANGLE_MAX { get; set; }

        /// <summary>
        ///     (%);亭部深度
        /// </summary>
        public double PAV_DEPTH { get; set; }

        public double PAV_DEPTH_DEV { get; set; }

        public double PAV_DEPTH_MIN { get; set; }

        public double PAV_DEPTH_MAX { get; set; }

        /// <summary>
        ///     (%);亭部角度
        /// </summary>
        public double PAV_ANGLE { get; set; }

        public double PAV_ANGLE_DEV { get; set; }

        public double PAV_ANGLE_MIN { get; set; }

        public double PAV_ANGLE_MAX { get; set; }

        /// <summary>
        ///     (%);腰部bezel高度
        /// </summary>
        public double GIRDLE_BEZEL { get; set; }

        public double GIRDLE_BEZEL_DEV { get; set; }

        public double GIRDLE_BEZEL_MIN { get; set; }

        public double GIRDLE_BEZEL_MAX { get; set; }

        /// <summary>
        ///     (%);腰部厚度
        /// </summary>
        public double GIRDLE_BONE { get; set; }

        /// <summary>
        /// GIRDLE_BONE carries only MIN and MAX alongside its value.
        /// </summary>
        public double GIRDLE_BONE_MIN { get; set; }

        public double GIRDLE_BONE_MAX { get; set; }

        /// <summary>
        ///     (%);腰部values
        /// </summary>
        public double GIRDLE { get; set; }

        /// <summary>
        /// GIRDLE is a separate key from GIRDLE_BONE and GIRDLE_VALLEY and has no _DETAIL object of
        /// its own.
        /// </summary>
        public double GIRDLE_DEV { get; set; }

        public double GIRDLE_MIN { get; set; }

        public double GIRDLE_MAX { get; set; }

        /// <summary>
        ///     ~;腰部，空间曲线
        /// </summary>
        public double GIRDLE_VALLEY { get; set; }

        public double GIRDLE_VALLEY_DEV { get; set; }

        public double GIRDLE_VALLEY_MIN { get; set; }

        public double GIRDLE_VALLEY_MAX { get; set; }

        /// <summary>
        ///     (%);总高度
        /// </summary>
        public double TOTAL_DEPTH { get; set; }

        /// <summary>
        ///     (%);底部空心面
        /// </summary>
        public double CULET { get; set; }

        /// <summary>
        ///     钻石长宽比
        /// </summary>
        public double LW_RATIO { get; set; }

        /// <summary>
        ///     (°);冠部角度
        /// </summary>
        public double TOC { get; set; }

        /// <summary>
        ///     (°);亭部角度
        /// </summary>
        public double COC { get; set; }

        /// <summary>
        ///     台面角度
        /// </summary>
        public double TA { get; set; }

        /// <summary>
        ///     冠部*亭部空间大小对应。角度大小越大，空间越大
        /// </summary>
        public double LGF { get; set; }

        /// <summary>
        /// STAR has MIN and MAX but no DEV. Its per-position readings arrive in STAR_DETAIL.
        /// </summary>
        public double STAR { get; set; }
        public double STAR_MIN { get; set; }
        public double STAR_MAX { get; set; }

        /// <summary>
        ///     亭部长度
        /// </summary>
        public double LOWER_HALVES_RATIO { get; set; }

        public double LOWER_HALVES_RATIO_MIN { get; set; }

        public double LOWER_HALVES_RATIO_MAX { get; set; }

        /// <summary>
        /// TWIST carries the full DEV, MIN and MAX set.
        /// </summary>
        public double TWIST { get; set; }

        public double TWIST_DEV { get; set; }

        public double TWIST_MIN { get; set; }

        public double TWIST_MAX { get; set; }


        /// <summary>
        ///     (%);中心尖与顶面距离
        /// </summary>
        public double CULET_TO_TABLE { get; set; }

        /// <summary>
        /// CULET_SIZE is read from its own key, independently of CULET.
        /// </summary>
        public double CULET_SIZE { get; set; }

        /// <summary>
        /// Each of these links is null when the reply lacks the object, because
        /// DefaultValueContractResolver fills only value types. Read them with a null check.
        /// </summary>
        public DiameterDetail DIAMETER_DETAIL { get; set; }
        public TableDetail TABLE_DETAIL { get; set; }
        public CrownHeightDetail CROWN_HEIGHT_DETAIL { get; set; }
        public CrownAngleDetail CROWN_ANGLE_DETAIL { get; set; }
        public PavDepthDetail PAV_DEPTH_DETAIL { get; set; }
        public PavAngleDetail PAV_ANGLE_DETAIL { get; set; }
        public GirdleBezelDetail GIRDLE_BEZEL_DETAIL { get; set; }
        public GirdleBoneDetail GIRDLE_BONE_DETAIL { get; set; }
        public GirdleValleyDetail GIRDLE_VALLEY_DETAIL { get; set; }
        public StarDetail STAR_DETAIL { get; set; }
        public LowerHalvesRatioDetail LOWER_HALVES_RATIO_DETAIL { get; set; }
        public TwistDetail TWIST_DETAIL { get; set; }
        public StarAngleDetail STAR_ANGLE_DETAIL { get; set; }
        public UpperHalfAngleDetail UPPER_HALF_ANGLE_DETAIL { get; set; }
        public LowerHalfAngleDetail LOWER_HALF_ANGLE_DETAIL { get; set; }

    }
    /// <summary>
    /// A 3D point inside Facet.coords. Each axis the reply omits is 0.0, so a point with no keys at
    /// all lands at the origin.
    /// </summary>
    public class Vector
    {
        public double x { get; set; }
        public double y { get; set; }
        public double z { get; set; }
    }
}
