/*
 * Three vertical positions from top to bottom, with implicit values 0, 1 and 2, so Top is the
 * default.
 */
namespace BelviFen.Utils
{
    public enum VerticalAlignment
    {
        Top,
        Middle,
        Bottom
    }
}
