/*
 * Annotation raster operations: copy is 0, AND is 1, XOR is 2.
 */
namespace TalsaZa {
    
    public enum AnnROP2Constants {
        
        ANNROP2_COPY = 0x0,
        
        ANNROP2_AND = 0x1,
        
        ANNROP2_XOR = 0x2,
    }
}
