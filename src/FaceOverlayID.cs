/*
 * Alternate names for the head overlay slots, each equal to its HeadOverlays member, so casting
 * one to int gives the same overlay index; for example Makeup is EyeMakeup, 4, and SunDamage is
 * SkinDamage, 7.
 */
namespace EUPMenu
{
    public enum FaceOverlayID
    {
        Blemishes = HeadOverlays.SkinBlemishes,

        FacialHair = HeadOverlays.Beard,

        Eyebrows = HeadOverlays.Eyebrow,

        Aging = HeadOverlays.SkinAging,

        Makeup = HeadOverlays.EyeMakeup,

        Blush = HeadOverlays.Blush,

        Complexion = HeadOverlays.SkinComplexion,

        SunDamage = HeadOverlays.SkinDamage,

        Lipstick = HeadOverlays.Lipstick,

        MolesFreckles = HeadOverlays.MolesFreckles,

        ChestHair = HeadOverlays.ChestHair,

        BodyBlemishes = HeadOverlays.BodyBlemishes
    }
}
