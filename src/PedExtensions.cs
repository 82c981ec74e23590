/*
 * Extension methods that read and write a ped's clothing drawables and props by slot number
 * through natives called by raw hash. Get and Set use the same field order, so a Drawable or Prop
 * read from one ped can be applied back to it or to another ped.
 */
using Rage;
using Rage.Native;

namespace EUPMenu
{
    static class PedExtensions
    {
        /// <summary>
        /// Makes three separate native calls for the same component slot, one each for model,
        /// texture and palette.
        /// </summary>
        public static void GetDrawableInfo(this Ped ped, int comp, out int model, out int texture,
            out int palette)
        {
            model = NativeFunction.CallByHash<int>(7490462606036423932, ped, comp);
            texture = NativeFunction.CallByHash<int>(334205219021784294, ped, comp);
            palette = NativeFunction.CallByHash<int>(16419384452682359425, ped, comp);
        }

        public static Drawable GetDrawable(this Ped ped, int comp)
        {
            GetDrawableInfo(ped, comp, out var model, out var texture, out var palette);

            // The constructor arguments follow the order component, model, texture, palette, which
            // SetDrawable passes back in the same order.
            return new Drawable(comp, model, texture, palette);
        }

        public static void SetDrawable(this Ped ped, Drawable drawable)
        {
            NativeFunction.CallByHash<int>(2750315038012726912, ped, drawable.Component, drawable.Model,
                drawable.Texture, drawable.Palette);
        }

        /// <summary>
        /// Props carry no palette, so only model and texture are read.
        /// </summary>
        public static void GetPropInfo(this Ped ped, int prop, out int model, out int texture)
        {
            model = NativeFunction.CallByHash<int>(9911510248128752856, ped, prop);
            texture = NativeFunction.CallByHash<int>(16226929629455719090, ped, prop);
        }

        public static Prop GetProp(this Ped ped, int prop)
        {
            GetPropInfo(ped, prop, out var model, out var texture);

            return new Prop(prop, model, texture);
        }

        public static void SetProp(this Ped ped, Prop prop, bool attach = false)
        {
            // attach defaults to false and is passed straight through as the native's last
            // argument.
            NativeFunction.CallByHash<uint>(10608065531555015519, ped, prop.Component, prop.Model,
                prop.Texture, attach);
        }
    }
}
