/*
 * Binary filters use 0 to 3 for erosion and 4 to 7 for dilation, each in omni, horizontal,
 * vertical and diagonal order, so a dilation value is its erosion value plus 4.
 */
namespace TalsaZa {
    
    public enum BinaryFilterConstants {
        
        BFLT_EROSION_OMNI = 0x0,
        
        BFLT_EROSION_HORZ = 0x1,
        
        BFLT_EROSION_VERT = 0x2,
        
        BFLT_EROSION_DIAG = 0x3,
        
        BFLT_DILATION_OMNI = 0x4,
        
        BFLT_DILATION_HORZ = 0x5,
        
        BFLT_DILATION_VERT = 0x6,
        
        BFLT_DILATION_DIAG = 0x7,
    }
}
