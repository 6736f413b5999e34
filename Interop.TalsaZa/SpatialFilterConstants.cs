/*
 * Filter codes fill 0 to 32, each used once, in blocks by family; hex and decimal literals are
 * mixed.
 */
namespace TalsaZa
{
    public enum SpatialFilterConstants
    {
        /// <summary>
        /// The emboss block 0–7 and gradient block 8–15 list directions clockwise from north, so
        /// GRADIENT_SE is 8 + 3 = 11.
        /// </summary>
        FLT_EMBOSS_E = 2,
        FLT_EMBOSS_N = 0,
        FLT_EMBOSS_NE = 1,
        FLT_EMBOSS_NW = 7,
        FLT_EMBOSS_S = 4,
        FLT_EMBOSS_SE = 3,
        FLT_EMBOSS_SW = 5,
        FLT_EMBOSS_W = 6,
        FLT_GRADIENT_E = 10,
        FLT_GRADIENT_N = 8,
        FLT_GRADIENT_NE = 9,
        FLT_GRADIENT_NW = 15,
        FLT_GRADIENT_S = 12,
        FLT_GRADIENT_SE = 11,
        FLT_GRADIENT_SW = 13,
        FLT_GRADIENT_W = 14,
        /// <summary>
        /// Laplace takes 16–21, Sobel 22–23, Prewitt 24–25, shift-difference 26–28 and line-segment
        /// 29–32.
        /// </summary>
        FLT_LAPLACE_1 = 0x10,
        FLT_LAPLACE_2 = 0x11,
        FLT_LAPLACE_3 = 0x12,
        FLT_LAPLACE_DIAG = 0x13,
        FLT_LAPLACE_HORZ = 20,
        FLT_LAPLACE_VERT = 0x15,
        FLT_LINESEG_HORZ = 0x1d,
        FLT_LINESEG_LTOR = 0x1f,
        FLT_LINESEG_RTOL = 0x20,
        FLT_LINESEG_VERT = 30,
        FLT_PREWITT_HORZ = 0x18,
        FLT_PREWITT_VERT = 0x19,
        FLT_SHIFTDIFF_DIAG = 0x1a,
        FLT_SHIFTDIFF_HORZ = 0x1b,
        FLT_SHIFTDIFF_VERT = 0x1c,
        FLT_SOBEL_HORZ = 0x16,
        FLT_SOBEL_VERT = 0x17
    }
}
