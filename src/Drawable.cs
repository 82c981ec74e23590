/*
 * Holds one clothing component slot of a ped as component, model, texture and palette numbers,
 * built either from explicit values or by reading what a ped currently wears; equality and hashing
 * ignore the palette.
 */
using Rage;

namespace EUPMenu
{
    internal class Drawable
    {
        private int _comp, _model, _texture, _palette;

        public Drawable(int comp, int model = 0, int texture = 0, int palette = 2)
        {
            _comp = comp;
            _model = model;
            _texture = texture;
            _palette = palette;
        }

        public Drawable(Ped ped, int comp)
        {
            _comp = comp;
            // Fills model, texture and palette from what the ped currently wears in this component
            // slot.
            ped.GetDrawableInfo(comp, out _model, out _texture, out _palette);
        }

        public override string ToString()
        {
            return
                $"Component: {_comp} ({(Comps) _comp}) | Model: {_model} | Texture: {_texture} | Palette: {_palette}";
        }

        public override bool Equals(object obj)
        {
            var item = obj as Drawable;
            // Palette is left out of the comparison, so two drawables differing only in palette
            // count as equal.
            if (item == null) return false;

            if (_comp == item._comp && _model == item._model && _texture == item._texture)
                return true;

            return false;
        }

        public override int GetHashCode()
        {
            // Sums the three compared fields, so equal drawables get equal hashes; component 3,
            // model 1, texture 2 gives 6.
            return _comp + _model + _texture;
        }

        public int Component => _comp;

        public int Model => _model;

        public int Texture => _texture;

        public int Palette => _palette;
    }
}
