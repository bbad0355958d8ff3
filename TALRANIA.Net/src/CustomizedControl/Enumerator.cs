/*
 * Indicator setting enums: output scale in points or percent, and moving-average kinds.
 */
namespace TALRANIA.Net.CustomizedControl
{
    public enum PointsPercent
    {
        Points,
        Percent
    }
    public enum MAType
    {
        Simple,
        Exponential,
        TimeSeries,
        Triangular,
        Variable,
        VIDYA,
        Weighted
    }
}
