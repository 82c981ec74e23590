/*
 * Nineteen face feature indices, 0 to 18 with no gaps, whose int values fit the index that
 * FacialFeatureModifier sends to the face-feature native along with a float modifier.
 */
namespace EUPMenu
{
    public enum Features
    {
        NoseWidth = 0,

        NoseHeight = 1,

        NoseDepth = 2,

        NoseRidge = 3,

        NoseTipHeight = 4,

        NoseBroken = 5,

        BrowHeight = 6,

        BrowDepth = 7,

        CheekboneHeight = 8,

        CheekboneOut = 9,

        CheekGaunt = 10,

        EyeSize = 11,

        LipSize = 12,

        JawWidth = 13,

        JawRound = 14,

        ChinHeight = 15,

        ChinOut = 16,

        ChinPointy = 17,

        ChinIndent = 18
    }
}
