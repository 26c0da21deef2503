// Stand-in for Lean Touch (namespace Lean): the stand-in's mouse as one finger. Not Lean Touch:
// one finger and one fixed camera looking along +z, PixelsPerUnit screen pixels to a world unit.
using System;
using UnityEngine;

namespace Lean
{
    public class LeanFinger
    {
        internal Vector2 ScreenPosition;

        /// <summary>
        /// The pixels the finger moved in this frame.
        /// </summary>
        public Vector2 DeltaScreenPosition;

        /// <summary>
        /// The ray from the camera through the finger; the camera is the fixed one, whatever is
        /// passed.
        /// </summary>
        public Ray GetRay(Camera camera)
        {
            Vector3 point = LeanTouch.ScreenToWorld(ScreenPosition);
            return new Ray(new Vector3(point.x, point.y, LeanTouch.CameraZ), new Vector3(0f, 0f, 1f));
        }
    }

    /// <summary>
    /// A component of the scene: each frame it reads the mouse as one finger.
    /// </summary>
    public class LeanTouch : MonoBehaviour
    {
        internal const float PixelsPerUnit = 100f;
        internal const float CameraZ = -10f;

        public static event Action<LeanFinger> OnFingerDown;
        public static event Action<LeanFinger> OnFingerUp;

        LeanFinger finger;

        /// <summary>
        /// Moves the object by the world distance that the screen delta covers.
        /// </summary>
        public static void MoveObject(Transform transform, Vector2 deltaScreenPosition, Camera camera)
        {
            Vector3 delta = ScreenToWorld(deltaScreenPosition);
            transform.position = transform.position + delta;
        }

        internal static Vector3 ScreenToWorld(Vector2 screen)
        {
            return new Vector3(screen.x / PixelsPerUnit, screen.y / PixelsPerUnit, 0f);
        }

        void Update()
        {
            Vector2 pointer = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            if (Input.mouseButtonHeld && finger == null)
            {
                finger = new LeanFinger { ScreenPosition = pointer };
                OnFingerDown?.Invoke(finger);
            }
            else if (Input.mouseButtonHeld)
            {
                finger.DeltaScreenPosition = new Vector2(pointer.x - finger.ScreenPosition.x, pointer.y - finger.ScreenPosition.y);
                finger.ScreenPosition = pointer;
            }
            else if (finger != null)
            {
                LeanFinger released = finger;
                finger = null;
                OnFingerUp?.Invoke(released);
            }
        }
    }
}
