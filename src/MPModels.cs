/*
 * Model hash values for the male and female freemode models, stored as uint.
 */
namespace EUPMenu
{
    public enum MPModels : uint
    {
        MaleFreemode = 1885233650,

        FemaleFreemode = 2627665880
    }
}
