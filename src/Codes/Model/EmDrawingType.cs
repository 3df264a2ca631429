/*
 * Enumerates drawing modes, with No as the zero default.
 */
namespace QualaNia.Codes.Model
{
    public enum EmDrawingType
    {
        No,
        Move,
        Drawing,
        Line,
        JuXing,
        YuanXing,
        JianTou
    }
}
