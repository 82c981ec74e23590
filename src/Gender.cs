/*
 * Two genders, Male 0 and Female 1, stored as plain integer values.
 */
namespace EUPMenu
{
    public enum Gender
    {
        Male = 0,

        Female = 1
    }
}
