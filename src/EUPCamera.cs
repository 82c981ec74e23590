/*
 * Wraps one scripted game camera that is aimed at a bone of a ped or at coordinates, for
 * previewing clothing on the player. Each aiming call first returns early when the player ped is
 * in a vehicle unless CanActivateInVehicle is set. It then clears animations, freezes the player
 * character and takes control away before activating the camera. Turning Active off, directly or
 * through Delete, unfreezes the player ped and gives control back, so both sides stay paired.
 */
using Rage;
using Rage.Native;

namespace EUPMenu
{
    internal class EUPCamera
    {
        private readonly Camera _cam;

        public EUPCamera()
        {
            // The false argument creates the camera inactive; it only becomes active on the first
            // aiming call.
            _cam = new Camera(false);
        }

        public void PointAtFace(Ped ped)
        {
            PointAtPedBone(ped, (PedBoneId)31086, new Vector3(0f, 0.5f, 0.7f));
        }

        public void PointAtBadge(Ped ped)
        {
            PointAtPedBone(ped, (PedBoneId)28252, new Vector3(0.55f, 0.3f, 0.55f));
        }

        public void PointAtChest(Ped ped)
        {
            PointAtPedBone(ped, (PedBoneId)39317, new Vector3(0f, 0.8f, 0.8f));
        }

        public void PointAtBody(Ped ped)
        {
            PointAtPedBone(ped, (PedBoneId)24818, new Vector3(0f, 0.8f, 0.5f));
        }

        public void PointAtStripes(Ped ped)
        {
            PointAtPedBone(ped, (PedBoneId)61163, new Vector3(-0.55f, 0.5f, 0.3f));
        }

        public void PointAtBelt(Ped ped)
        {
            PointAtPedBone(ped, (PedBoneId)11816, new Vector3(0f, 0.45f, 0f));
        }

        public void PointAtPlayer(Ped ped)
        {
            // Passes 2.88 and an angle offset by 115 from the negated heading to RotateAround;
            // only X and Y of the result are kept, with height fixed 0.7 above the ped.
            var offset = ped.Position.RotateAround(2.88f, -ped.Heading - 115f);

            _cam.Position = new Vector3(offset.X, offset.Y, ped.Position.Z + 0.7f);
            _cam.FOV = 45f;

            PointAtCoords(ped.Position);
        }

        public void EnableClothingCam(Ped ped)
        {
            // Uses the player ped rather than the ped argument, placing the camera 1.5 along the
            // player's local Y axis and aiming at the player's position.
            var camPos = Globals.PlayerPed.GetOffsetPosition(new Vector3(0f, 1.5f, 0f));
            var viewLookAt = Globals.PlayerPed.Position;

            PointAtCoords(viewLookAt);
            // Position is still set even when PointAtCoords returned early because the player is
            // in a vehicle.
            _cam.Position = camPos;
        }

        public bool CanActivateInVehicle { get; set; }

        public bool Active
        {
            get
            {
                if (_cam)
                    return _cam.Active;

                return false;
            }
            set
            {
                if (_cam)
                {
                    // Only when turning off while control is taken does it undo the freeze,
                    // animation clearing and control loss applied by the aiming methods.
                    if (!value && !Game.LocalPlayer.HasControl)
                    {
                        Animations.Clear();
                        Globals.PlayerPed.IsPositionFrozen = false;
                        Game.LocalPlayer.HasControl = true;
                    }

                    _cam.Active = value;
                }
            }
        }

        private void PointAtCoords(Vector3 coords)
        {
            if (Globals.PlayerPed.CurrentVehicle != null && !CanActivateInVehicle)
                return;

            if (_cam)
            {
                NativeFunction.CallByName<uint>("POINT_CAM_AT_COORD", _cam, coords.X, coords.Y, coords.Z);

                // Guarded so repeated aiming while already frozen does not clear animations again.
                if (Game.LocalPlayer.HasControl)
                {
                    Animations.Clear();
                    Game.LocalPlayer.Character.IsPositionFrozen = true;
                    Game.LocalPlayer.HasControl = false;
                }

                if (!_cam.Active)
                    _cam.Active = true;
            }
        }

        private void PointAtPedBone(Ped ped, int boneIndex, Vector3 offset)
        {
            if (Globals.PlayerPed.CurrentVehicle != null && !CanActivateInVehicle)
                return;

            if (_cam)
            {
                NativeFunction.CallByName<uint>("POINT_CAM_AT_PED_BONE", _cam, ped, boneIndex, 0, 0, 0, 1);
                // The camera is placed relative to the local player character, not to the ped
                // whose bone is aimed at.
                _cam.Position = Game.LocalPlayer.Character.GetOffsetPosition(offset);

                if (Game.LocalPlayer.HasControl)
                {
                    Animations.Clear();
                    Game.LocalPlayer.Character.IsPositionFrozen = true;
                    Game.LocalPlayer.HasControl = false;
                }

                if (!_cam.Active)
                    _cam.Active = true;
            }
        }

        private void PointAtPedBone(Ped ped, PedBoneId boneId, Vector3 offset)
        {
            PointAtPedBone(ped, (int) boneId, offset);
        }

        public bool Exists()
        {
            if (_cam)
                return _cam.Exists();

            return false;
        }

        /// <summary>
        /// Lets an EUPCamera be tested directly in if statements, the same way the class tests its
        /// wrapped Camera.
        /// </summary>
        public static implicit operator bool(EUPCamera value)
        {
            return value.Exists();
        }

        public void Delete()
        {
            if (_cam)
            {
                // Deactivating first runs the Active setter, which gives control back to the
                // player before the camera is removed.
                if (Active)
                    Active = false;

                _cam.Delete();
            }
        }
    }
}
