/*
 * A combine code packs seven fields into one int with OR. The source, destination and result
 * modifiers use the masks 0x3, 0x30 and 0x3000, and the operation uses 0xF00. The source,
 * destination and result channels use 0x30000, 0x300000 and 0x3000000. The zero members NOP, AND
 * and MASTER are the field defaults, so XOR with an inverted destination into red is
 * 0x200|0x10|0x1000000 = 0x1000210.
 */
namespace TalsaZa {
    
    public enum CombineConstants {
        
        CB_SRC_NOP = 0x0,
        
        CB_SRC_NOT = 0x1,
        
        CB_SRC_0 = 0x2,
        
        CB_SRC_1 = 0x3,
        
        CB_DST_NOP = 0x0,
        
        CB_DST_NOT = 0x10,
        
        CB_DST_0 = 0x20,
        
        CB_DST_1 = 0x30,
        
        CB_OP_AND = 0x0,
        
        CB_OP_OR = 0x100,
        
        CB_OP_XOR = 0x200,
        
        CB_OP_ADD = 0x300,
        
        CB_OP_SUBSRC = 0x400,
        
        CB_OP_SUBDST = 0x500,
        
        CB_OP_MUL = 0x600,
        
        CB_OP_DIVSRC = 0x700,
        
        CB_OP_DIVDST = 0x800,
        
        CB_OP_AVG = 0x900,
        
        CB_OP_MIN = 0xA00,
        
        CB_OP_MAX = 0xB00,
        
        CB_RES_NOP = 0x0,
        
        CB_RES_NOT = 0x1000,
        
        CB_RES_0 = 0x2000,
        
        CB_RES_1 = 0x3000,
        
        CB_SRC_MASTER = 0x0,
        
        CB_SRC_RED = 0x10000,
        
        CB_SRC_GREEN = 0x20000,
        
        CB_SRC_BLUE = 0x30000,
        
        CB_DST_MASTER = 0x0,
        
        CB_DST_RED = 0x100000,
        
        CB_DST_GREEN = 0x200000,
        
        CB_DST_BLUE = 0x300000,
        
        CB_RES_MASTER = 0x0,
        
        CB_RES_RED = 0x1000000,
        
        CB_RES_GREEN = 0x2000000,
        
        CB_RES_BLUE = 0x3000000,
    }
}
