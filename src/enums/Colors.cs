/*
 * Each row fill has a _2 partner and an _ERROR variant; the last three values are for buttons.
 */
namespace fr.talvatec.transit.enums
{
    public enum Colors
    {
        LIGHT = 0xF5FFA8,
        LIGHT_2 = 0xB3BE5A,

        LIGHT_ERROR = 0xF5A8A8,
        LIGHT_2_ERROR = 0xE87474,

        DARK = 0xC5F57D,
        DARK_2 = 0x94C949,

        DARK_ERROR = 0xC57D7D,
        DARK_2_ERROR = 0x9C4646,

        BUTTON_1 = 0xFFFBFF,
        BUTTON_2 = 0xD6D3D6,
        BUTTON_BORDER = 0xC6BAC6
    }
}
