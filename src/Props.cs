/*
 * Prop slots Hat 0, Glasses 1, Ear 2 and Watch 6; values 3 to 5 have no name here.
 */
namespace EUPMenu
{
    public enum Props
    {
        Hat = 0,

        Glasses = 1,

        Ear = 2,

        Watch = 6
    }
}
