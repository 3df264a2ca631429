/*
 * Enumerates the four edges left, right, top and bottom as size-change kinds.
 */
namespace QualaNia.UserControls
{
    public enum ChangeSizeType
    {
        left,
        right,
        top,
        bottom
    }
}
