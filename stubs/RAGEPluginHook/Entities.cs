// Stand-in for RAGE Plugin Hook's Rage.Entity, Rage.Ped, Rage.Vehicle, Rage.Player, Rage.Model and Rage.PedBoneId.
using System;
using Rage.Host;

namespace Rage
{
    public struct Model
    {
        public Model(uint hash)
        {
            Hash = hash;
        }

        public Model(string name)
        {
            Hash = Game.GetHashKey(name);
        }

        public uint Hash { get; }

        public static explicit operator Model(uint hash)
        {
            return new Model(hash);
        }

        public static implicit operator Model(string name)
        {
            return new Model(name);
        }
    }

    public abstract class Entity
    {
        internal Entity(Model model)
        {
            Model = model;
        }

        public Model Model { get; }

        public Vector3 Position { get; set; }

        /// <summary>
        /// Degrees; 0 faces +Y.
        /// </summary>
        public float Heading { get; set; }

        public bool IsPositionFrozen { get; set; }

        public Rotator Rotation
        {
            get { return new Rotator(0f, 0f, Heading); }
        }

        public Vector3 ForwardVector
        {
            get
            {
                double radians = Heading * Math.PI / 180.0;
                return new Vector3((float)-Math.Sin(radians), (float)Math.Cos(radians), 0f);
            }
        }

        /// <summary>
        /// Offset X is to the right, Y to the front and Z up of the entity.
        /// </summary>
        public Vector3 GetOffsetPosition(Vector3 offset)
        {
            double radians = Heading * Math.PI / 180.0;
            float cos = (float)Math.Cos(radians);
            float sin = (float)Math.Sin(radians);
            Vector3 right = new Vector3(cos, sin, 0f);
            Vector3 forward = new Vector3(-sin, cos, 0f);
            return Position + right * offset.X + forward * offset.Y + new Vector3(0f, 0f, offset.Z);
        }

        public float DistanceTo(Vector3 position)
        {
            return Position.DistanceTo(position);
        }
    }

    public class Ped : Entity
    {
        internal const int ComponentCount = 12;
        internal const int PropSlotCount = 10;

        internal readonly int[] Drawables = new int[ComponentCount];
        internal readonly int[] Textures = new int[ComponentCount];
        internal readonly int[] Palettes = new int[ComponentCount];
        internal readonly int[] PropIndices = new int[PropSlotCount];
        internal readonly int[] PropTextures = new int[PropSlotCount];

        internal Ped(Model model)
            : base(model)
        {
            for (int i = 0; i < PropSlotCount; i++)
            {
                PropIndices[i] = -1;
                PropTextures[i] = -1;
            }
            Tasks = new TaskInvoker();
        }

        public Vehicle CurrentVehicle
        {
            get { return null; }
        }

        public bool IsWalking
        {
            get { return false; }
        }

        public TaskInvoker Tasks { get; }
    }

    public class Vehicle : Entity
    {
        internal Vehicle(Model model)
            : base(model)
        {
        }
    }

    public class Player
    {
        private Ped _character;

        internal Player()
        {
            _character = new Ped(new Model("player_zero"));
            HasControl = true;
        }

        public Ped Character
        {
            get { return _character; }
        }

        public bool HasControl { get; set; }

        public bool IsDead
        {
            get { return false; }
        }

        /// <summary>
        /// Setting the model replaces the character with a new ped of that model.
        /// </summary>
        public Model Model
        {
            get
            {
                return _character.Model;
            }
            set
            {
                Ped ped = new Ped(value);
                ped.Position = _character.Position;
                ped.Heading = _character.Heading;
                _character = ped;
                Output.Line("[model] 0x" + value.Hash.ToString("X8"));
            }
        }
    }

    /// <summary>
    /// The game's bone ids; the plugin casts its own numbers to it.
    /// </summary>
    public enum PedBoneId
    {
        Head = 31086
    }
}
