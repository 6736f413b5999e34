/*
 * Channels: master is 0, then red, green and blue are 1 to 3.
 */
namespace TalsaZa {
    
    public enum ChannelConstants {
        
        CHANNEL_MASTER = 0x0,
        
        CHANNEL_RED = 0x1,
        
        CHANNEL_GREEN = 0x2,
        
        CHANNEL_BLUE = 0x3,
    }
}
