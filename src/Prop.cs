/*
 * Holds a ped prop slot together with its model and texture indices. The values can be passed in
 * directly or read from a ped through GetPropInfo, and two instances are equal when all three
 * values match.
 */
using Rage;
using Rage.Native;

namespace EUPMenu
{
    internal class Prop
    {
        private int _comp;
        private int _model;
        private int _texture;

        public Prop(int comp, int model = 0, int texture = 0)
        {
            this._comp = comp;
            this._model = model;
            this._texture = texture;
        }
        public Prop(Ped ped, int comp)
        {
            this._comp = comp;

            ped.GetPropInfo(comp, out int model, out int texture);
            this._model = model;
            this._texture = texture;
        }


        public override string ToString()
        {
            // Casting the slot to Props shows the enum name, or just the number when Props has no
            // member with that value.
            return string.Format("Prop: {0} ({1}) | Model: {2} | Texture: {3}",
                _comp, (Props)_comp, _model, _texture);
        }

        public override bool Equals(object obj)
        {
            return obj is
                Prop other &&
                   _comp == other._comp &&
                   _model == other._model &&
                   _texture == other._texture;
        }

        public override int GetHashCode()
        {
            // The sum collides easily, since (1,2,0) and (0,2,1) both give 3. Equals still tells
            // such props apart.
            return (_comp + _model + _texture);
        }

        public int Component { get { return _comp; } }
        public int Model { get { return _model; } }
        public int Texture { get { return _texture; } }
    }
}
