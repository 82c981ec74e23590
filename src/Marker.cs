/*
 * Draws a configurable marker each frame through a native call while it is enabled, and fades it
 * as the player ped comes within five units. Enable and Disable attach and detach Process on
 * Game.FrameRender, and the Disabled flag keeps the handler from being attached twice.
 * IsPedOnMarker gives a separate proximity test.
 */
using Rage;
using Rage.Native;
using System;
using System.Drawing;

namespace EUPMenu
{
    internal class Marker
    {
        public Marker(int type, Vector3 pos, Vector3 dir, Rotator rot, Vector3 scale, Color colour)
        {
            Type = type;
            Position = pos;
            Direction = dir;
            Rotation = rot;
            Scale = scale;
            Colour = colour;
            // Markers start disabled at alpha 200, so nothing is drawn until Enable is called.
            Alpha = 200;
            Disabled = true;
        }

        public void Enable()
        {
            // The guard makes repeated Enable calls harmless, because only the first one
            // subscribes.
            if (Disabled)
            {
                Game.FrameRender += Process;
                Disabled = false;
            }
        }
        public void Disable()
        {
            if (!Disabled)
            {
                Game.FrameRender -= Process;
                Disabled = true;
            }
        }

        private void Process(object sender, GraphicsEventArgs e)
        {
            // Alpha scales linearly inside five units. For example, at a distance of 2.5 it is 2.5
            // / 5 × 200 = 100. Beyond five units Alpha keeps whatever value it was last given.
            var dist = Globals.PlayerPed.DistanceTo(Position);
            if (dist < 5)
            {
                var a = dist / 5f;
                Alpha = (int)(a * 200);
            }
            Draw();
        }

        private void Draw()
        {
            // A textured draw needs both names. If either one is null or empty, the call passes 0
            // for both texture arguments instead.
            if (!string.IsNullOrEmpty(TextureDictionary) && !string.IsNullOrEmpty(TextureName))
            {
                NativeFunction.Natives.x28477EC23D892089(Type, Position.X, Position.Y, Position.Z, Direction.X, Direction.Y, Direction.Z, Rotation.Pitch, Rotation.Roll, Rotation.Yaw, Scale.X, Scale.Y, Scale.Z, Colour.R, Colour.G, Colour.B, Alpha, BobUpAndDown, FaceCamera, 2, RotateY, TextureDictionary, TextureName, DrawOnEntity);
            }
            else
            {
                NativeFunction.Natives.x28477EC23D892089(Type, Position.X, Position.Y, Position.Z, Direction.X, Direction.Y, Direction.Z, Rotation.Pitch, Rotation.Roll, Rotation.Yaw, Scale.X, Scale.Y, Scale.Z, Colour.R, Colour.G, Colour.B, Alpha, BobUpAndDown, FaceCamera, 2, RotateY, 0, 0, DrawOnEntity);
            }
        }

        public bool IsPedOnMarker(Ped ped)
        {
            // Scale.X serves as the radius, tested against the full 3D distance. This means a ped
            // standing well above or below the marker does not count as on it.
            return ped.Position.DistanceTo(Position) < Scale.X;
        }

        public int Type { get; private set; }
        public Vector3 Position { get; private set; }
        public Vector3 Direction { get; private set; }
        public Rotator Rotation { get; private set; }
        public Vector3 Scale { get; private set; }
        public Color Colour { get; private set; }
        public int Alpha { get; private set; }
        public bool BobUpAndDown { get; set; }
        public bool FaceCamera { get; set; }
        public bool RotateY { get; set; }
        public string TextureDictionary { get; set; }
        public string TextureName { get; set; }
        public bool DrawOnEntity { get; set; }
        public bool Disabled { get; private set; }

    }
}
