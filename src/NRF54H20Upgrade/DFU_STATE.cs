/*
 * Byte-sized DFU states numbered 0 to 3: inactive, active, storing, cleaning.
 */
namespace NRF54H20Upgrade
{
    public enum DFU_STATE : byte
    {
        DFU_STATE_INACTIVE = 0x00,
        DFU_STATE_ACTIVE = 0x01,
        DFU_STATE_STORING = 0x02,
        DFU_STATE_CLEANING = 0x03,
    }
}
