/*
 * Twelve clothing component slots, numbered 0 to 11, in the same int form as the comp argument
 * that PedExtensions passes to natives.
 */
namespace EUPMenu
{
    public enum Comps
    {
        Head = 0,

        Mask = 1,

        Hair = 2,

        UpperSkin = 3,

        Pants = 4,

        Parachute = 5,

        Shoes = 6,

        Accessories = 7,

        UnderCoat = 8,

        Armor = 9,

        Decal = 10,

        Top = 11
    }
}
