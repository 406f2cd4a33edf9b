using System.Collections.Generic;

namespace NorriVan.Core.Animation
{
    /// <summary>
    /// Float-only form of the buffered spring mode from Animatable, with startValue holding the
    /// velocity.
    /// </summary>
    public class BufferedAnimatable : IAnimatable
    {
        private float startValue;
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

        public void Animate(float value1, float value2)
        {
            // The first call just jumps to the target without animating, keeping velocity at zero.
            if (!initialized)
            {
                initialized = true;
                startValue = 0;
                currentValue = value2;
                endValue = value2;
            }
            else
            {
                currentValue = value1;
                endValue = value2;

                Controller.Add(this);
            }
        }

        public void Animate(float value)
        {
            Animate(currentValue, value);
        }

        public bool Update(long currentTime)
        {
            // With speed 0.03 and friction 0.85, a gap of 100 gives a first step of 3, then 100-3
            // gap gives 2.91 + 2.55 = 5.46.
            startValue = (endValue - currentValue) * Controller.BufferedSpeed + startValue * Controller.BufferedFriction;
            float previousValue = currentValue;
            currentValue += startValue;
            // A step that no longer moves the value ends the animation on the target.
            if (currentValue != previousValue) return false;
            currentValue = endValue;
            return true;
        }
    }
}
