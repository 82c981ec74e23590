/*
 * Language choices with fixed integer values; LocaleManager maps four of them to locale files.
 */
namespace EUPMenu
{
    public enum Locale
    {
        English = 12,
        French = 7,
        German = 22,
        Italian = 21,
        Japanese = 9,
        Korean = 17,
        Portuguese = 16,
        Spanish = 10,
        Russian = 25,
    }
}
