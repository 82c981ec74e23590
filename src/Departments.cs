/*
 * Thirteen departments numbered 0 to 12 with no gaps, so each one can be used as a plain integer
 * index.
 */
namespace EUPMenu
{
    public enum Departments
    {
        LSPD = 0,

        LSSD = 1,

        BCSO = 2,

        SAHP = 3,

        FIB = 4,

        NOOSE = 5,

        SASP = 6,

        LSIA = 7,

        PAP = 8,

        USCG = 9,

        LSFD = 10,

        Army = 11,

        Security = 12
    }
}
