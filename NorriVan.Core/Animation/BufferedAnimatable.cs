/*
 * Moves a float toward its target with a damped spring. On each Controller tick, speed times the
 * remaining gap is added to a velocity that friction shrinks, and that velocity is then added to
 * the value. Animate registers the instance, and Controller keeps calling Update until the value
 * stops moving.
 */
using System.Collections.Generic;

namespace NorriVan.Core.Animation
{
    /// <summary>
    /// Float-only form of the buffered spring mode from Animatable.
    /// </summary>
    public class BufferedAnimatable : IAnimatable
    {
        private float velocity;
        private float currentValue, endValue;
        private bool initialized = false;

        public float Value
        {
            get { return currentValue; }
            set { Controller.Remove(this); currentValue = value; }
        }
        public float TargetValue
        {
            get { return endValue; }
        }
        public static implicit operator float(BufferedAnimatable property)
        {
            return property.currentValue;
        }

        public void Animate(float start, float target)
        {
            // The first call snaps to the target without registering, so a new property shows its
            // first value at once, and velocity is never reset after that.
            if (!initialized)
            {
                initialized = true;
                velocity = 0;
                currentValue = target;
                endValue = target;
            }
            else
            {
                currentValue = start;
                endValue = target;

                Controller.Add(this);
            }
        }

        public void Animate(float value)
        {
            Animate(currentValue, value);
        }

        public bool Update(long currentTime)
        {
            // The velocity carries over from the previous target, so retargeting mid-motion
            // continues smoothly.
            velocity = (endValue - currentValue) * Controller.BufferedSpeed + velocity * Controller.BufferedFriction;
            float previousValue = currentValue;
            currentValue += velocity;
            // A step that no longer moves the value ends the animation on the target.
            if (currentValue != previousValue) return false;
            currentValue = endValue;
            return true;
        }
    }
}
