/*
 * Selects how ResizeDimensions picks its scale ratio from width and height.
 */
namespace ZalneTra.Resize
{
    public enum ResizeOptions
    {
        None,
        WidthOnly,
        HeightOnly,
        WidthAndHeight,
        WidthOrHeight,
    }
}
