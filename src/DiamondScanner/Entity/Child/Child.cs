/*
 * Plain data classes that Scanner fills by deserializing the detector's JSON reply through
 * DefaultValueContractResolver. Each Detail class holds a fixed run of numbered double readings
 * (four, eight or sixteen) and hangs off the matching _DETAIL property of Measurements. Facet
 * carries one surface's points and tilt and sits in DiaResult.Facets. JSON keys must match the
 * property names, because that resolver does no renaming and Json.NET only ignores case when
 * reading. Any absent numeric key deserializes to 0.0, so a zero cannot be told apart from a
 * missing reading.
 */
using System.Collections.Generic;

namespace MivaLor.DiamondScanner.Entity.Child
{
    /// <summary>
    /// Eight diameter readings, reached through Measurements.DIAMETER_DETAIL. If the reply carries
    /// no DIAMETER_DETAIL object, that property stays null, so callers must check it before reading
    /// these.
    /// </summary>
    public class DiameterDetail
    {
        /// <summary>
        /// Suffixes start at 1, not 0, so mapping these to an array means subtracting one:
        /// DIAMETER_3 goes to index 2.
        /// </summary>
        public double DIAMETER_1 { get; set; }
        public double DIAMETER_2 { get; set; }

        public double DIAMETER_3 { get; set; }

        public double DIAMETER_4 { get; set; }

        public double DIAMETER_5 { get; set; }

        public double DIAMETER_6 { get; set; }

        public double DIAMETER_7 { get; set; }

        public double DIAMETER_8 { get; set; }


    }

    /// <summary>
    /// The shortest series here: four table readings read from Measurements.TABLE_DETAIL. A key
    /// missing from that object leaves its value at 0.0 rather than failing deserialization.
    /// </summary>
    public class TableDetail
    {
        /// <summary>
        ///     (%);顶面TableSpot内部切头开口区域
        /// </summary>
        public double TABLE_1 { get; set; }


        public double TABLE_2 { get; set; }


        public double TABLE_3 { get; set; }
        public double TABLE_4 { get; set; }
    }


    /// <summary>
    /// Sixteen crown-height readings for Measurements.CROWN_HEIGHT_DETAIL. The related scalars in
    /// Measurements use the shortened stem CROWN_H_ (CROWN_H_DEV, CROWN_H_MIN, CROWN_H_MAX), so a
    /// text search for CROWN_HEIGHT_ does not find every related key.
    /// </summary>
    public class CrownHeightDetail
    {
        /// <summary>
        ///     (%);冠部高度，基于1/4冠部数据的测量，高度方向值均为百分比值
        /// </summary>
        public double CROWN_HEIGHT_1 { get; set; }

        public double CROWN_HEIGHT_2 { get; set; }
        public double CROWN_HEIGHT_3 { get; set; }
        public double CROWN_HEIGHT_4 { get; set; }
        public double CROWN_HEIGHT_5 { get; set; }
        public double CROWN_HEIGHT_6 { get; set; }
        public double CROWN_HEIGHT_7 { get; set; }
        public double CROWN_HEIGHT_8 { get; set; }
        public double CROWN_HEIGHT_9 { get; set; }
        public double CROWN_HEIGHT_10 { get; set; }
        public double CROWN_HEIGHT_11 { get; set; }
        public double CROWN_HEIGHT_12 { get; set; }
        public double CROWN_HEIGHT_13 { get; set; }
        public double CROWN_HEIGHT_14 { get; set; }
        public double CROWN_HEIGHT_15 { get; set; }
        public double CROWN_HEIGHT_16 { get; set; }
    }


    /// <summary>
    /// Sixteen crown-angle readings carried by Measurements.CROWN_ANGLE_DETAIL. As with every
    /// series here, the properties fix the count: a seventeenth key in the reply has nowhere to
    /// land, and Json.NET skips it under its default missing-member setting.
    /// </summary>
    public class CrownAngleDetail
    {
        /// <summary>
        ///     ~;冠部角度，通过IndexDiff,BezelDiff等key1/4对象计算得到，角度为值气野相对于水平面(直径平面)倾斜角度值
        /// </summary>
        public double CROWN_ANGLE_1 { get; set; }

        public double CROWN_ANGLE_2 { get; set; }

        public double CROWN_ANGLE_3 { get; set; }

        public double CROWN_ANGLE_4 { get; set; }

        public double CROWN_ANGLE_5 { get; set; }

        public double CROWN_ANGLE_6 { get; set; }

        public double CROWN_ANGLE_7 { get; set; }

        public double CROWN_ANGLE_8 { get; set; }

        public double CROWN_ANGLE_9 { get; set; }

        public double CROWN_ANGLE_10 { get; set; }

        public double CROWN_ANGLE_11 { get; set; }

        public double CROWN_ANGLE_12 { get; set; }

        public double CROWN_ANGLE_13 { get; set; }

        public double CROWN_ANGLE_14 { get; set; }

        public double CROWN_ANGLE_15 { get; set; }

        public double CROWN_ANGLE_16 { get; set; }
    }


    /// <summary>
    /// Sixteen pavilion-depth readings for Measurements.PAV_DEPTH_DETAIL. The scalar PAV_DEPTH
    /// keeps its DEV, MIN and MAX companions under the full stem, unlike the crown-height fields.
    /// </summary>
    public class PavDepthDetail
    {
        /// <summary>
        ///     (%);亭部深度，基于1/4半部数据的测量；高度方向值均为百分比值
        /// </summary>
        public double PAV_DEPTH_1 { get; set; }

        public double PAV_DEPTH_2 { get; set; }
        public double PAV_DEPTH_3 { get; set; }
        public double PAV_DEPTH_4 { get; set; }
        public double PAV_DEPTH_5 { get; set; }
        public double PAV_DEPTH_6 { get; set; }
        public double PAV_DEPTH_7 { get; set; }
        public double PAV_DEPTH_8 { get; set; }
        public double PAV_DEPTH_9 { get; set; }
        public double PAV_DEPTH_10 { get; set; }
        public double PAV_DEPTH_11 { get; set; }
        public double PAV_DEPTH_12 { get; set; }
        public double PAV_DEPTH_13 { get; set; }
        public double PAV_DEPTH_14 { get; set; }
        public double PAV_DEPTH_15 { get; set; }
        public double PAV_DEPTH_16 { get; set; }
    }


    /// <summary>
    /// Sixteen pavilion-angle readings for Measurements.PAV_ANGLE_DETAIL. Because these are
    /// non-nullable doubles, Scanner's NullValueHandling.Ignore setting skips a JSON null for one
    /// of them, and the value stays 0.0.
    /// </summary>
    public class PavAngleDetail
    {
        /// <summary>
        /// (°);亭部角度，通过IndexDiff值计算得到，亭部角度为线相对于水平面(直径平面)角度值
        /// </summary>
        public double PAV_ANGLE_1 { get; set; }

        public double PAV_ANGLE_2 { get; set; }

        public double PAV_ANGLE_3 { get; set; }

        public double PAV_ANGLE_4 { get; set; }

        public double PAV_ANGLE_5 { get; set; }

        public double PAV_ANGLE_6 { get; set; }

        public double PAV_ANGLE_7 { get; set; }

        public double PAV_ANGLE_8 { get; set; }

        public double PAV_ANGLE_9 { get; set; }

        public double PAV_ANGLE_10 { get; set; }

        public double PAV_ANGLE_11 { get; set; }

        public double PAV_ANGLE_12 { get; set; }

        public double PAV_ANGLE_13 { get; set; }

        public double PAV_ANGLE_14 { get; set; }

        public double PAV_ANGLE_15 { get; set; }

        public double PAV_ANGLE_16 { get; set; }
    }


    /// <summary>
    /// Eight girdle-bezel readings for Measurements.GIRDLE_BEZEL_DETAIL. The reply must spell each
    /// key exactly as the stem plus a 1-based suffix, for example GIRDLE_BEZEL_8 for the last one.
    /// </summary>
    public class GirdleBezelDetail
    {
        /// <summary>
        ///     (%);腰部BezelDiff，半部归一化后的BezelDiff
        /// </summary>
        public double GIRDLE_BEZEL_1 { get; set; }

        public double GIRDLE_BEZEL_2 { get; set; }

        public double GIRDLE_BEZEL_3 { get; set; }

        public double GIRDLE_BEZEL_4 { get; set; }

        public double GIRDLE_BEZEL_5 { get; set; }

        public double GIRDLE_BEZEL_6 { get; set; }

        public double GIRDLE_BEZEL_7 { get; set; }

        public double GIRDLE_BEZEL_8 { get; set; }
    }


    /// <summary>
    /// Eight girdle-bone readings for Measurements.GIRDLE_BONE_DETAIL. In Measurements, the
    /// GIRDLE_BONE scalar has MIN and MAX companions but no DEV field.
    /// </summary>
    public class GirdleBoneDetail
    {
        /// <summary>
        ///     (%);腰部厚度，通过BezelDiff/TowBoundaryCal得到half1/4，再计算得到整圆的GirdleBone腰部厚度数据
        /// </summary>
        public double GIRDLE_BONE_1 { get; set; }

        public double GIRDLE_BONE_2 { get; set; }

        public double GIRDLE_BONE_3 { get; set; }

        public double GIRDLE_BONE_4 { get; set; }

        public double GIRDLE_BONE_5 { get; set; }

        public double GIRDLE_BONE_6 { get; set; }

        public double GIRDLE_BONE_7 { get; set; }

        public double GIRDLE_BONE_8 { get; set; }
    }


    /// <summary>
    /// Sixteen girdle-valley readings for Measurements.GIRDLE_VALLEY_DETAIL, twice as many as the
    /// bezel and bone series. Code that walks the girdle series together must not assume one shared
    /// length.
    /// </summary>
    public class GirdleValleyDetail
    {
        /// <summary>
        ///    腰围曲线
        /// </summary>
        public double GIRDLE_VALLEY_1 { get; set; }

        public double GIRDLE_VALLEY_2 { get; set; }

        public double GIRDLE_VALLEY_3 { get; set; }

        public double GIRDLE_VALLEY_4 { get; set; }

        public double GIRDLE_VALLEY_5 { get; set; }

        public double GIRDLE_VALLEY_6 { get; set; }

        public double GIRDLE_VALLEY_7 { get; set; }

        public double GIRDLE_VALLEY_8 { get; set; }

        public double GIRDLE_VALLEY_9 { get; set; }

        public double GIRDLE_VALLEY_10 { get; set; }

        public double GIRDLE_VALLEY_11 { get; set; }

        public double GIRDLE_VALLEY_12 { get; set; }

        public double GIRDLE_VALLEY_13 { get; set; }

        public double GIRDLE_VALLEY_14 { get; set; }

        public double GIRDLE_VALLEY_15 { get; set; }

        public double GIRDLE_VALLEY_16 { get; set; }
    }

    /// <summary>
    /// Eight star readings for Measurements.STAR_DETAIL. The STAR scalar in Measurements has only
    /// MIN and MAX companions.
    /// </summary>
    public class StarDetail
    {
        /// <summary>
        ///     星面长度对应的搜索空间
        /// </summary>
        public double STAR_1 { get; set; }

        public double STAR_2 { get; set; }

        public double STAR_3 { get; set; }

        public double STAR_4 { get; set; }

        public double STAR_5 { get; set; }

        public double STAR_6 { get; set; }

        public double STAR_7 { get; set; }

        public double STAR_8 { get; set; }
    }


    /// <summary>
    /// Eight lower-halves-ratio readings for Measurements.LOWER_HALVES_RATIO_DETAIL, stored beside
    /// LOWER_HALVES_RATIO and its MIN and MAX fields there.
    /// </summary>
    public class LowerHalvesRatioDetail
    {
        /// <summary>
        ///     亭部长度对应的搜索空间
        /// </summary>
        public double LOWER_HALVES_RATIO_1 { get; set; }

        public double LOWER_HALVES_RATIO_2 { get; set; }

        public double LOWER_HALVES_RATIO_3 { get; set; }

        public double LOWER_HALVES_RATIO_4 { get; set; }

        public double LOWER_HALVES_RATIO_5 { get; set; }

        public double LOWER_HALVES_RATIO_6 { get; set; }

        public double LOWER_HALVES_RATIO_7 { get; set; }

        public double LOWER_HALVES_RATIO_8 { get; set; }
    }


    /// <summary>
    /// Eight twist readings for Measurements.TWIST_DETAIL. TWIST is one of the scalars that has a
    /// full DEV, MIN and MAX set.
    /// </summary>
    public class TwistDetail
    {
        /// <summary>
        ///     Star Facet对半TowBoundary的扭角
        /// </summary>
        public double TWIST_1 { get; set; }

        public double TWIST_2 { get; set; }

        public double TWIST_3 { get; set; }

        public double TWIST_4 { get; set; }

        public double TWIST_5 { get; set; }

        public double TWIST_6 { get; set; }

        public double TWIST_7 { get; set; }

        public double TWIST_8 { get; set; }
    }


    /// <summary>
    /// Eight star-angle readings for Measurements.STAR_ANGLE_DETAIL. The note on STAR_ANGLE_1
    /// allows negative values, so a 0.0 left by a missing key falls inside the meaningful range and
    /// cannot be spotted as absent.
    /// </summary>
    public class StarAngleDetail
    {
        /// <summary>
        ///     (°);星面角度，该角度通过扫描图像测量Row边界的投影角度，代表Star形状相对于half1/4外带边界的投影角度；角度范围正值向外，负值向内
        /// </summary>
        public double STAR_ANGLE_1 { get; set; }

        public double STAR_ANGLE_2 { get; set; }

        public double STAR_ANGLE_3 { get; set; }

        public double STAR_ANGLE_4 { get; set; }

        public double STAR_ANGLE_5 { get; set; }

        public double STAR_ANGLE_6 { get; set; }

        public double STAR_ANGLE_7 { get; set; }

        public double STAR_ANGLE_8 { get; set; }
    }


    /// <summary>
    /// Sixteen upper-half-angle readings for Measurements.UPPER_HALF_ANGLE_DETAIL. Measurements has
    /// no scalar of this name, so these values reach callers only through this object.
    /// </summary>
    public class UpperHalfAngleDetail
    {
        /// <summary>
        ///     上半部角度
        /// </summary>
        public double UPPER_HALF_ANGLE_1 { get; set; }

        public double UPPER_HALF_ANGLE_2 { get; set; }

        public double UPPER_HALF_ANGLE_3 { get; set; }

        public double UPPER_HALF_ANGLE_4 { get; set; }

        public double UPPER_HALF_ANGLE_5 { get; set; }

        public double UPPER_HALF_ANGLE_6 { get; set; }

        public double UPPER_HALF_ANGLE_7 { get; set; }

        public double UPPER_HALF_ANGLE_8 { get; set; }

        public double UPPER_HALF_ANGLE_9 { get; set; }

        public double UPPER_HALF_ANGLE_10 { get; set; }

        public double UPPER_HALF_ANGLE_11 { get; set; }

        public double UPPER_HALF_ANGLE_12 { get; set; }

        public double UPPER_HALF_ANGLE_13 { get; set; }

        public double UPPER_HALF_ANGLE_14 { get; set; }

        public double UPPER_HALF_ANGLE_15 { get; set; }

        public double UPPER_HALF_ANGLE_16 { get; set; }
    }


    /// <summary>
    /// Sixteen lower-half-angle readings, matching UpperHalfAngleDetail in length and naming,
    /// reached through Measurements.LOWER_HALF_ANGLE_DETAIL and likewise without a scalar summary
    /// field.
    /// </summary>
    public class LowerHalfAngleDetail
    {
        /// <summary>
        ///     底面角度
        /// </summary>
        public double LOWER_HALF_ANGLE_1 { get; set; }

        public double LOWER_HALF_ANGLE_2 { get; set; }

        public double LOWER_HALF_ANGLE_3 { get; set; }

        public double LOWER_HALF_ANGLE_4 { get; set; }

        public double LOWER_HALF_ANGLE_5 { get; set; }

        public double LOWER_HALF_ANGLE_6 { get; set; }

        public double LOWER_HALF_ANGLE_7 { get; set; }

        public double LOWER_HALF_ANGLE_8 { get; set; }

        public double LOWER_HALF_ANGLE_9 { get; set; }

        public double LOWER_HALF_ANGLE_10 { get; set; }

        public double LOWER_HALF_ANGLE_11 { get; set; }

        public double LOWER_HALF_ANGLE_12 { get; set; }

        public double LOWER_HALF_ANGLE_13 { get; set; }

        public double LOWER_HALF_ANGLE_14 { get; set; }

        public double LOWER_HALF_ANGLE_15 { get; set; }

        public double LOWER_HALF_ANGLE_16 { get; set; }
    }

    /// <summary>
    /// One facet from DiaResult.Facets, whose lower-case property names are also its JSON keys.
    /// Because coords is a reference type, it stays null when the reply omits it, while a missing
    /// theta reads as 0.0. facet_id and facet_type are plain text and are not parsed here.
    /// </summary>
    public class Facet
    {
        /// <summary>
        /// facet面上  坐标集合
        /// </summary>
        public List<Vector> coords {  get; set; }

        /// <summary>
        /// facet面id
        /// </summary>
        public string facet_id { get; set; }

        /// <summary>
        /// facet面类型
        /// </summary>
        public string facet_type { get; set; }

        /// <summary>
        /// 倾斜角（单位：°）
        /// </summary>
        public double theta { get; set; }
    }
}
