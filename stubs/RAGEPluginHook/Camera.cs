// Stand-in for RAGE Plugin Hook's Rage.Camera: a scripted camera that reports when it turns on or off.
using Rage.Host;

namespace Rage
{
    public class Camera
    {
        private bool _active;
        private bool _deleted;

        public Camera(bool active)
        {
            FOV = 50f;
            Active = active;
        }

        public Vector3 Position { get; set; }

        public float FOV { get; set; }

        public bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                if (_deleted || value == _active)
                {
                    return;
                }
                _active = value;
                // Switching only stores the flag and prints a line, unlike the game's scripted
                // camera, which changes the rendered view.
                Output.Line(value ? "[camera] active" : "[camera] inactive");
            }
        }

        public bool Exists()
        {
            return !_deleted;
        }

        public void Delete()
        {
            Active = false;
            _deleted = true;
        }

        public static implicit operator bool(Camera camera)
        {
            return camera != null && camera.Exists();
        }
    }
}
