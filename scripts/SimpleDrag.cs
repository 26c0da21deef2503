/*
 * Lets a finger drag this object. On finger down a ray is cast from the touch, and if its first
 * hit is this object's collider, that finger is stored; every LateUpdate then moves the transform
 * by the finger's screen delta until the same finger lifts.
 */
using System;
using Lean;
using UnityEngine;

    public class SimpleDrag : MonoBehaviour
    {
        /// <summary>
        /// -5 has every bit set except bit 2, so the raycast sees every layer except layer 2,
        /// Unity's Ignore Raycast layer.
        /// </summary>
        public LayerMask LayerMask = -5;

        [NonSerialized]
        private LeanFinger draggingFinger;

        protected virtual void OnEnable()
        {
            LeanTouch.OnFingerDown += OnFingerDown;
            LeanTouch.OnFingerUp += OnFingerUp;
        }

        protected virtual void OnDisable()
        {
            LeanTouch.OnFingerDown -= OnFingerDown;
            LeanTouch.OnFingerUp -= OnFingerUp;
        }

        protected virtual void LateUpdate()
        {
            if (draggingFinger != null)
            {
                LeanTouch.MoveObject(transform, draggingFinger.DeltaScreenPosition, null);
            }
        }

        public void OnFingerDown(LeanFinger finger)
        {
            var ray = finger.GetRay(null);
            RaycastHit hit = new RaycastHit();

            if (Physics.Raycast(ray, out hit, Mathf.Infinity, (int)LayerMask) == true && hit.collider.gameObject == this.gameObject)
            {
                draggingFinger = finger;
            }
        }

        public void OnFingerUp(LeanFinger finger)
        {
            // Only the finger that began the drag ends it.
            if (finger == draggingFinger)
            {
                draggingFinger = null;
            }
        }
    }
