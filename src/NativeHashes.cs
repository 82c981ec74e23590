/*
 * Raw 64-bit native hashes that Functions casts to ulong for NativeFunction.CallByHash, so those
 * natives can be called by the names given here.
 */
namespace EUPMenu
{
    public enum NativeHashes : ulong
    {
        _SET_PED_FACE_FEATURE = 0x71A5C1DBA060049E,

        _SET_PED_HAIR_COLOR = 0x4CFFC65454C93A49,

        _SET_PED_HEAD_OVERLAY_COLOR = 0x497BF74A7B9CB952,

        _SET_PED_EYE_COLOR = 0x50B56988B170AFDF,

        _GET_PED_HEAD_OVERLAY_VALUE = 0xA60EF3B6461A4D43,

        _IS_PED_PROP_VALID = 0x2B16A3BFF1FBCE49,

        _SET_SCREEN_DRAW_POSITION = 0xB8A850F20A067EB6,

        _SCREEN_DRAW_POSITION_RATIO = 0xF5A2C681787E579D,

        _SCREEN_DRAW_POSITION_END = 0xE3A3DB414A373DAB
    }
}
