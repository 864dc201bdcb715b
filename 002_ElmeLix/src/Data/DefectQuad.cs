/*
 * Position of a defect: NONE, then TOP and seven more running clockwise to LEFT_TOP.
 */
namespace ElmeLix.Data
{
    internal enum DefectQuad
    {
        NONE,
        TOP,
        RIGHT_TOP,
        RIGHT,
        RIGHT_BOTTOM,
        BOTTOM,
        LEFT_BOTTOM,
        LEFT,
        LEFT_TOP
    }

}
