namespace MivaLor.DiamondScanner.Entity;

/// <summary>
/// Input sent to the engine; property names become snake_case keys, and null properties are left
/// out.
/// </summary>
public class Diamond
{
    /// <summary>
    /// Shape 钻石形状；必填；支持："BR"/"Round"/"Cushion"/"Princess"/"Oval"）
    /// </summary>
    public string Shape { get; set; }
    /// <summary>
    ///  ShapeMode 形状模式；可选；支持"Scan"/"Modify"
    /// </summary>
    public string ShapeMode { get; set; }
    /// <summary>
    /// ImageFileBasePath 图片所在的文件夹路径；必填；支持Windows/Linux格式
    /// </summary>
    public string ImageFileBasePath { get; set; }
    /// <summary>
    /// ImageFiles 图片文件名（指定文件名才检测指定的图片，否则检测所有图片）；可选；，示例：{"Cam0_0_66.bmp","Cam1_0_22.bmp"}
    /// </summary>
    public string[] ImageFiles { get; set; }
    /// <summary>
    /// HalfCircle 开始时是否是半圆；默认false
    /// </summary>
    public bool HalfCircle { get; set; } 
    /// <summary>
    /// AlgorithmLogPath 日志输出地址；可选；示例：默认third_party\\DiamondParam,"D:\\logs\\diamond_inspector_logs.txt"
    /// </summary>
    public string AlgorithmLogPath { get; set; }

    /// <summary>
    /// AlgoConfig 算法配置 可选
    /// </summary>
    public object AlgoConfig { get; set; }
}
