namespace NCLiteCore.ISO_TOL
{
    public enum ISO_TOL_CLASS
    {
        /// <summary>
        /// NONE is 0, so a default value means no tolerance class; the other values follow the
        /// listed order.
        /// </summary>
        ISO_TOL_CLASS_NONE = 0,
        ISO_TOL_CLASS_A,
        ISO_TOL_CLASS_B,
        ISO_TOL_CLASS_C,
        ISO_TOL_CLASS_CD,
        ISO_TOL_CLASS_D,
        ISO_TOL_CLASS_E,
        ISO_TOL_CLASS_EF,
        ISO_TOL_CLASS_F,
        ISO_TOL_CLASS_FG,
        ISO_TOL_CLASS_G,
        ISO_TOL_CLASS_H,
        ISO_TOL_CLASS_J,
        ISO_TOL_CLASS_JS,
        ISO_TOL_CLASS_K,
        ISO_TOL_CLASS_M,
        ISO_TOL_CLASS_N,
        ISO_TOL_CLASS_P,
        ISO_TOL_CLASS_R,
        ISO_TOL_CLASS_S,
        ISO_TOL_CLASS_T,
        ISO_TOL_CLASS_U,
        ISO_TOL_CLASS_V,
        ISO_TOL_CLASS_X,
        ISO_TOL_CLASS_Y,
        ISO_TOL_CLASS_Z,
        ISO_TOL_CLASS_ZA,
        ISO_TOL_CLASS_ZB,
        ISO_TOL_CLASS_ZC
    }
}
