/*
 * Dither methods numbered 0 to 8. 0 turns dithering off, 1 to 6 are named error-diffusion methods,
 * 7 is ordered and 8 is clustered.
 */
namespace TalsaZa {
    
    public enum ColorResDitherConstants {
        
        CRD_NODITHERING = 0x0,
        
        CRD_FLOYDSTEINDITHERING = 0x1,
        
        CRD_STUCKIDITHERING = 0x2,
        
        CRD_BURKESDITHERING = 0x3,
        
        CRD_SIERRADITHERING = 0x4,
        
        CRD_STEVENSONARCEDITHERING = 0x5,
        
        CRD_JARVISDITHERING = 0x6,
        
        CRD_ORDEREDDITHERING = 0x7,
        
        CRD_CLUSTEREDDITHERING = 0x8,
    }
}
