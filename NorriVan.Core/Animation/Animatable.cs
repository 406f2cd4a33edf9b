/*
 * Animates a value of any type T from a start toward a target, either over a fixed duration shaped
 * by an easing curve or, in Buffered mode, with a damped spring that has no set end time. An
 * Animate overload records start, target and Descriptor, sets up timing or keeps the spring
 * velocity, then registers the instance with Controller. Controller's background loop calls Update
 * with a shared timestamp until it returns true, and then drops the instance. Update writes the
 * new value, reports it through OnValueChanged and, on the last step, through OnFinish. Setting
 * Value or calling CancelAnimation unregisters the instance, and all arithmetic on T goes through
 * the Arithmetic helpers.
 */
using System;
using System.Collections.Generic;
using NorriVan.Core;
using NorriVan.Core.Generic;

namespace NorriVan.Core.Animation
{
    public class Animatable<T> : IAnimatable
    {
        #region Easing Functions

        /// <summary>
        /// Each easing function takes start, end and a progress value meant to run from 0 to 1, and
        /// returns the interpolated value. Update always passes 0 and 1, so the result is a
        /// fraction by which the real difference is scaled.
        /// </summary>
        private delegate double AnimationFunction(double start, double end, double value);
        private static double Linear(double start, double end, double value) { return ((start) + (end - start) * value); }
        /// <summary>
        /// Interpolates angles in degrees on a 360 wrap, going the shorter way round. From 350 to
        /// 10 the gap of -340 is below -180, so the value moves forward by 20 and reaches 360 at
        /// value 0.5 instead of passing through 180. The result is not wrapped back into 0 to 360.
        /// </summary>
        private static double Clerp(double start, double end, double value)
        {
            double min = 0.0;
            double max = 360.0;
            double half = System.Math.Abs((max - min) / 2.0);
            double retval = 0.0;
            double diff = 0.0;

            if ((end - start) < -half)
            { diff = ((max - start) + end) * value; retval = start + diff; }
            else if ((end - start) > half)
            { diff = -((max - end) + start) * value; retval = start + diff; }
            else retval = start + (end - start) * value;

            return retval;
        }
        private static double Spring(double start, double end, double value)
        {
            // Adds a decaying sine wave to the linear ramp and scales the sum by 1 + 1.2(1 -
            // value), so the value overshoots end and settles. At value 0 the result is start, and
            // at value 1 the sine and decay terms vanish and the result is exactly end.
            value = (System.Math.Sin(value * System.Math.PI * (0.2f + 2.5f * value * value * value)) * System.Math.Pow(1f - value, 2.2f) + value) * (1f + 1.2f * (1f - value)); return start + (end - start) * value;
        }
        /// <summary>
        /// The quadratic to quintic forms first turn end into the distance end - start. The In
        /// forms raise progress to a power, and the Out forms shift progress down by one so the
        /// curve starts steep and flattens out at end.
        /// </summary>
        private static double EaseInQuad(double start, double end, double value) { end -= start; return end * value * value + start; }
        private static double EaseOutQuad(double start, double end, double value) { end -= start; return -end * value * (value - 2) + start; }
        /// <summary>
        /// The InOut forms divide progress by 0.5 so that it runs from 0 to 2. Below 1, the In
        /// curve covers the first half of the distance, and from 1 a shifted Out curve covers the
        /// rest. At value 0.25 the result here is start + distance/2 * 0.5 * 0.5 = start +
        /// distance/8.
        /// </summary>
        private static double EaseInOutQuad(double start, double end, double value) { value /= .5f; end -= start; if (value < 1) return end / 2 * value * value + start; value--; return -end / 2 * ((value) * (value - 2) - 1) + start; }
        private static double EaseInCubic(double start, double end, double value) { end -= start; return end * value * value * value + start; }
        private static double EaseOutCubic(double start, double end, double value) { value--; end -= start; return end * (value * value * value + 1) + start; }
        private static double EaseInOutCubic(double start, double end, double value) { value /= .5f; end -= start; if (value < 1) return end / 2 * value * value * value + start; value -= 2; return end / 2 * (value * value * value + 2) + start; }
        private static double EaseInQuart(double start, double end, double value) { end -= start; return end * value * value * value * value + start; }
        private static double EaseOutQuart(double start, double end, double value) { value--; end -= start; return -end * (value * value * value * value - 1) + start; }
        private static double EaseInOutQuart(double start, double end, double value) { value /= .5f; end -= start; if (value < 1) return end / 2 * value * value * value * value + start; value -= 2; return -end / 2 * (value * value * value * value - 2) + start; }
        private static double EaseInQuint(double start, double end, double value) { end -= start; return end * value * value * value * value * value + start; }
        private static double EaseOutQuint(double start, double end, double value) { value--; end -= start; return end * (value * value * value * value * value + 1) + start; }
        private static double EaseInOutQuint(double start, double end, double value) { value /= .5f; end -= start; if (value < 1) return end / 2 * value * value * value * value * value + start; value -= 2; return end / 2 * (value * value * value * value * value + 2) + start; }
        /// <summary>
        /// The sine forms trace a quarter or half cosine wave, and the division by 1 leaves
        /// progress unchanged.
        /// </summary>
        private static double EaseInSine(double start, double end, double value) { end -= start; return -end * System.Math.Cos(value / 1 * (System.Math.PI / 2)) + end + start; }
        private static double EaseOutSine(double start, double end, double value) { end -= start; return end * System.Math.Sin(value / 1 * (System.Math.PI / 2)) + start; }
        private static double EaseInOutSine(double start, double end, double value) { end -= start; return -end / 2 * (System.Math.Cos(System.Math.PI * value / 1) - 1) + start; }
        /// <summary>
        /// EaseInExpo returns start plus 2^-10 of the distance at value 0 rather than exactly
        /// start, and EaseOutExpo stops short of end by the same fraction at value 1.
        /// </summary>
        private static double EaseInExpo(double start, double end, double value) { end -= start; return end * System.Math.Pow(2, 10 * (value / 1 - 1)) + start; }
        private static double EaseOutExpo(double start, double end, double value) { end -= start; return end * (-System.Math.Pow(2, -10 * value / 1) + 1) + start; }
        private static double EaseInOutExpo(double start, double end, double value) { value /= .5f; end -= start; if (value < 1) return end / 2 * System.Math.Pow(2, 10 * (value - 1)) + start; value--; return end / 2 * (-System.Math.Pow(2, -10 * value) + 2) + start; }
        /// <summary>
        /// The circular forms follow a quarter circle, so progress outside 0 to 1 makes the square
        /// root argument negative and the result NaN.
        /// </summary>
        private static double EaseInCirc(double start, double end, double value) { end -= start; return -end * (System.Math.Sqrt(1 - value * value) - 1) + start; }
        private static double EaseOutCirc(double start, double end, double value) { value--; end -= start; return end * System.Math.Sqrt(1 - value * value) + start; }
        private static double EaseInOutCirc(double start, double end, double value) { value /= .5f; end -= start; if (value < 1) return -end / 2 * (System.Math.Sqrt(1 - value * value) - 1) + start; value -= 2; return end / 2 * (System.Math.Sqrt(1 - value * value) + 1) + start; }

        /// <summary>
        /// Four parabolic arcs split at 1/2.75, 2/2.75 and 2.5/2.75, with the later arcs having
        /// their vertices at 0.75, 0.9375 and 0.984375 of the distance. Since 2.75 squared is
        /// 7.5625, each arc reaches end at its breakpoint. At value 1 the last arc gives 7.5625 *
        /// (0.125/2.75)^2 + 0.984375 = 1.
        /// </summary>
        private static double Bounce(double start, double end, double value)
        {
            value /= 1f;
            end -= start;
            if (value < (1 / 2.75))
            {
                return end * (7.5625f * value * value) + start;
            }
            else if (value < (2 / 2.75))
            {
                value -= (1.5 / 2.75);
                return end * (7.5625f * (value) * value + .75f) + start;
            }
            else if (value < (2.5 / 2.75))
            {
                value -= (2.25 / 2.75);
                return end * (7.5625f * (value) * value + .9375f) + start;
            }
            else
            {
                value -= (2.625 / 2.75);
                return end * (7.5625f * (value) * value + .984375f) + start;
            }
        }

        /// <summary>
        /// The overshoot constant s makes (s + 1) * value - s negative for small progress, so the
        /// value first dips below start before rising. At value 1 the factor is 1 and the result is
        /// end.
        /// </summary>
        private static double EaseInBack(double start, double end, double value)
        {
            end -= start;
            value /= 1;
            const double s = 1.70158f;
            return end * (value) * value * ((s + 1) * value - s) + start;
        }

        /// <summary>
        /// Mirrors EaseInBack by shifting progress to run from -1 to 0, so the value passes end and
        /// comes back to it at value 1.
        /// </summary>
        private static double EaseOutBack(double start, double end, double value)
        {
            const double s = 1.70158f;
            end -= start;
            value = (value / 1) - 1;
            return end * ((value) * value * ((s + 1) * value + s) + 1) + start;
        }

        /// <summary>
        /// Each half uses s scaled by 1.525 and covers half the distance, with the second half
        /// shifted by 2 as in the other InOut forms.
        /// </summary>
        private static double EaseInOutBack(double start, double end, double value)
        {
            double s = 1.70158f;
            end -= start;
            value /= .5f;
            if ((value) < 1)
            {
                s *= 1.525f;
                return end / 2 * (value * value * (((s) + 1) * value - s)) + start;
            }
            value -= 2;
            s *= 1.525f;
            return end / 2 * ((value) * value * (((s) + 1) * value + s) + 2) + start;
        }

        /// <summary>
        /// Takes an amplitude and a progress value instead of start and end, so its signature does
        /// not match AnimationFunction. It returns 0 at both ends and a sine that decays as 2^(-10
        /// value) in between, and since Asin(0) is 0, s ends up 0.
        /// </summary>
        private static double Punch(double amplitude, double value)
        {
            double s = 9;
            if (value == 0)
            {
                return 0;
            }
            if (value == 1)
            {
                return 0;
            }
            double period = 0.3f;
            s = (period / (2 * System.Math.PI)) * System.Math.Asin(0);
            return (amplitude * System.Math.Pow(2, -10 * value) * System.Math.Sin((value * 1 - s) * (2 * System.Math.PI) / period));
        }

        /// <summary>
        /// Returns start exactly at value 0 and start + distance exactly at value 1. In between, it
        /// adds to the end value a sine with period 0.3 whose amplitude decays as 2^(-10 value), so
        /// the value oscillates around end and settles on it.
        /// </summary>
        private static double Elastic(double start, double end, double value)
        {
            end -= start;

            double d = 1f;
            double p = d * 0.3f;
            double s = 0;
            double a = 0;

            if (value == 0)
                return start;

            if ((value = value / d) == 1)
                return start + end;

            // Because a starts at 0, this branch always runs, so the amplitude equals the distance
            // and the phase is a quarter period.
            if (a == 0f || a < System.Math.Abs(end))
            {
                a = end;
                s = p / 4;
            }
            else { s = p / (2 * System.Math.PI) * System.Math.Asin(end / a); }

            return (a * System.Math.Pow(2, -10 * value) * System.Math.Sin((value * d - s) * (2 * System.Math.PI) / p) + end + start);
        }
        #endregion

        /// <summary>
        /// In timed mode startValue is the start point, but in Buffered mode it holds the per-step
        /// velocity. differenceValue caches end minus start for timed mode.
        /// </summary>
        private T startValue;
        private T currentValue, endValue;
        private T differenceValue;

        private AnimationType animationType = AnimationType.Linear;
        /// <summary>
        /// The setter picks the easing delegate that Update calls. Punch keeps whatever delegate
        /// was set before, and any value without a case, including Buffered, falls back to Linear.
        /// </summary>
        public AnimationType AnimationType
        {
            get { return this.animationType; }
            set
            {
                switch (value)
                {
                    case AnimationType.EaseInQuad: animationFunction = EaseInQuad; break;
                    case AnimationType.EaseOutQuad: animationFunction = EaseOutQuad; break;
                    case AnimationType.EaseInOutQuad: animationFunction = EaseInOutQuad; break;
                    case AnimationType.EaseInCubic: animationFunction = EaseInCubic; break;
                    case AnimationType.EaseOutCubic: animationFunction = EaseOutCubic; break;
                    case AnimationType.EaseInOutCubic: animationFunction = EaseInOutCubic; break;
                    case AnimationType.EaseInQuart: animationFunction = EaseInQuart; break;
                    case AnimationType.EaseOutQuart: animationFunction = EaseOutQuart; break;
                    case AnimationType.EaseInOutQuart: animationFunction = EaseInOutQuart; break;
                    case AnimationType.EaseInQuint: animationFunction = EaseInQuint; break;
                    case AnimationType.EaseOutQuint: animationFunction = EaseOutQuint; break;
                    case AnimationType.EaseInOutQuint: animationFunction = EaseInOutQuint; break;
                    case AnimationType.EaseInSine: animationFunction = EaseInSine; break;
                    case AnimationType.EaseOutSine: animationFunction = EaseOutSine; break;
                    case AnimationType.EaseInOutSine: animationFunction = EaseInOutSine; break;
                    case AnimationType.EaseInExpo: animationFunction = EaseInExpo; break;
                    case AnimationType.EaseOutExpo: animationFunction = EaseOutExpo; break;
                    case AnimationType.EaseInOutExpo: animationFunction = EaseInOutExpo; break;
                    case AnimationType.EaseInCirc: animationFunction = EaseInCirc; break;
                    case AnimationType.EaseOutCirc: animationFunction = EaseOutCirc; break;
                    case AnimationType.EaseInOutCirc: animationFunction = EaseInOutCirc; break;
                    case AnimationType.Linear: animationFunction = Linear; break;
                    case AnimationType.Spring: animationFunction = Spring; break;
                    case AnimationType.Bounce: animationFunction = Bounce; break;
                    case AnimationType.EaseInBack: animationFunction = EaseInBack; break;
                    case AnimationType.EaseOutBack: animationFunction = EaseOutBack; break;
                    case AnimationType.EaseInOutBack: animationFunction = EaseInOutBack; break;
                    case AnimationType.Elastic: animationFunction = Elastic; break;
                    case AnimationType.Punch: break;
                    default: animationFunction = Linear; break;
                }
                this.animationType = value;
            }
        }

        private Descriptor descriptor;
        public Descriptor Descriptor
        {
            get { return this.descriptor; }
            set
            {
                this.descriptor = value;
            }
        }

        /// <summary>
        /// Uses the descriptor registered as "default", and Controller supplies Linear over 1000 ms
        /// when none is registered.
        /// </summary>
        public Animatable()
        {
            this.descriptor = Controller.GetCategoryDescriptor("default");
        }

        public Animatable(Descriptor descriptor)
        {
            this.descriptor = descriptor;
        }

        public Animatable(string category)
        {
            this.descriptor = Controller.GetCategoryDescriptor(category);
        }

        /// <summary>
        /// Setting the value unregisters any running animation before storing it, so a direct set
        /// stops the motion at the new value without raising OnValueChanged.
        /// </summary>
        public T Value
        {
            get { return currentValue; }
            set { Controller.Remove(this); currentValue = value; }
        }
        public T TargetValue
        {
            get { return endValue; }
        }
        /// <summary>
        /// Lets the property be read as a plain T, which gives the current value even
        /// mid-animation.
        /// </summary>
        public static implicit operator T(Animatable<T> property)
        {
            return property.currentValue;
        }

        // Delegates & events

        public System.Action<T> OnValueChanged { get; set; }
        public System.Action OnFinish { get; set; }

        // Methods

        public void CancelAnimation()
        {
            Controller.Remove(this);
        }

        /// <summary>
        /// startTime and duration are counted in performance-counter ticks, not milliseconds.
        /// </summary>
        private long startTime = 0;
        private long duration = 0;
        /// <summary>
        /// Cleared only at construction, so just the first Animate call takes the setup branch
        /// below.
        /// </summary>
        private bool initialized = false;
        private AnimationFunction animationFunction = Animatable<T>.Linear;

        /// <summary>
        /// The first call only stores values; with needsInitialization it jumps straight to target
        /// without animating, so a fresh property shows its first target at once.
        /// </summary>
        public void Animate(T start, T target, Descriptor descriptor, bool needsInitialization = false)
        {
            if (!initialized)
            {
                initialized = true;
                if (needsInitialization)
                {
                    startValue = default(T);
                    currentValue = target;
                    endValue = target;
                    this.descriptor = descriptor;
                    return;
                }
                else
                {
                    // Without needsInitialization the first call falls through, and the
                    // mode-specific setup below then applies the same start and target.
                    startValue = default(T);
                    currentValue = start;
                    endValue = target;
                    this.descriptor = descriptor;
                }
            }

            // Buffered mode needs no timing. It keeps the current velocity in startValue so that a
            // new target set mid-flight continues smoothly, and resets the velocity only when
            // switching in from another type.
            if (descriptor.Type == AnimationType.Buffered)
            {
                if (this.descriptor.Type != descriptor.Type) startValue = default(T);

                this.descriptor = descriptor;
                currentValue = start;
                endValue = target;
            }
            else
            {
                // In timed mode a zero duration snaps to the target and unregisters, with no
                // OnValueChanged or OnFinish call.
                if (descriptor.Duration == 0)
                {
                    Controller.Remove(this);
                    currentValue = target;
                    endValue = target;
                    return;
                }

                this.descriptor = descriptor;
                // Assigned through the property so that the matching easing delegate is chosen.
                this.AnimationType = descriptor.Type;

                startValue = currentValue = start;
                endValue = target;

                startTime = Controller.PerformanceCounter;
                // Converts milliseconds to counter ticks: at a frequency of 10,000,000 per second,
                // 250 ms becomes 2,500,000 ticks. Multiplying before dividing keeps short
                // durations from losing precision in integer division.
                duration = (descriptor.Duration * Controller.PerformanceFrequency) / 1000;

                // The difference is computed once here so each frame needs only one multiply and
                // one add.
                differenceValue = Arithmetic<T, T, T>.Subtract(endValue, startValue);
            }

            // Add ignores an instance that is already registered, so retargeting a running
            // animation only replaces its parameters.
            Controller.Add(this);
        }

        /// <summary>
        /// The single-value overloads animate from the current value and pass needsInitialization,
        /// so on a fresh instance the first call shows the target at once. The forms that take only
        /// a type or only a duration copy the other field from the current descriptor.
        /// </summary>
        public void Animate(T value, Descriptor descriptor)
        {
            this.Animate(this.currentValue, value, descriptor, true);
        }

        public void Animate(T value)
        {
            this.Animate(this.currentValue, value, this.descriptor, true);
        }

        public void Animate(T value, AnimationType animationType, long animationDuration)
        {
            this.Animate(currentValue, value, new Descriptor { Type = animationType, Duration = animationDuration }, true);
        }

        public void Animate(T value, AnimationType animationType)
        {
            this.Animate(currentValue, value, new Descriptor { Type = animationType, Duration = descriptor.Duration }, true);
        }

        public void Animate(T value, long animationDuration)
        {
            this.Animate(currentValue, value, new Descriptor { Type = descriptor.Type, Duration = animationDuration }, true);
        }

        /// <summary>
        /// The start-and-target overloads pass false, so even the first call animates from the
        /// given start.
        /// </summary>
        public void Animate(T start, T target)
        {
            this.Animate(start, target, this.descriptor, false);
        }

        public void Animate(T start, T target, AnimationType animationType, long animationDuration)
        {
            this.Animate(start, target, new Descriptor { Type = animationType, Duration = animationDuration }, false);
        }

        public void Animate(T start, T target, AnimationType animationType)
        {
            this.Animate(start, target, new Descriptor { Type = animationType, Duration = descriptor.Duration }, false);
        }

        public void Animate(T start, T target, long animationDuration)
        {
            this.Animate(start, target, new Descriptor { Type = descriptor.Type, Duration = animationDuration }, false);
        }

        /// <summary>
        /// Controller calls this with a counter timestamp shared by all animations in the tick. It
        /// returns true once the value has reached its target, and Controller then drops the
        /// instance.
        /// </summary>
        public bool Update(long currentTime)
        {
            bool finished;
            if (descriptor.Type == AnimationType.Buffered)
            {
                // Each buffered step sets velocity to gap * BufferedSpeed + velocity *
                // BufferedFriction and then adds velocity to the value. With the defaults 0.03 and
                // 0.85, a float going from 0 to 100 moves to 3, then to 3 + 2.91 + 2.55 = 8.46.
                T gap = Arithmetic<T, T, T>.Subtract(this.endValue, this.currentValue);
                T acceleration = Arithmetic<T, float, T>.Multiply(gap, Controller.BufferedSpeed);

                T dampedVelocity = Arithmetic<T, float, T>.Multiply(this.startValue, Controller.BufferedFriction);

                startValue = Arithmetic<T, T, T>.Add(acceleration, dampedVelocity);

                T previousValue = this.currentValue;
                this.currentValue = Arithmetic<T, T, T>.Add(currentValue, startValue);

                // Finishes once a step no longer moves the value, snapping to endValue as the
                // timed mode's last frame does.
                finished = this.currentValue.Equals(previousValue);
                if (finished) this.currentValue = this.endValue;
            }
            else
            {
                long timeElapsed = currentTime - startTime;

                // The last frame is set to endValue directly instead of being evaluated, so curves
                // that stop short of end at progress 1 still finish on target.
                if (timeElapsed >= duration)
                {
                    currentValue = endValue;
                    finished = true;
                }
                else
                {
                    // Progress is elapsed time over duration, between 0 and 1. The curve returns a
                    // fraction of the difference, which Back, Spring and Elastic can push outside
                    // 0 to 1. With start 10, target 30, Linear easing and half the duration
                    // elapsed, the value is 10 + 20 * 0.5 = 20.
                    float easingValue = (float)this.animationFunction(0.00, 1.00, ((double)timeElapsed / this.duration));
                    currentValue = Arithmetic<T, T, T>.Add(startValue, Arithmetic<T, float, T>.Multiply(differenceValue, easingValue));
                    finished = false;
                }
            }

            // Listener exceptions are swallowed so that one failing callback cannot stop
            // Controller.Update, which holds its lock while these run, or the other animations in
            // the tick.
            if (this.OnValueChanged != null)
            {
                try { this.OnValueChanged(currentValue); }
                catch { }
            }
            if (finished && this.OnFinish != null)
            {
                try { this.OnFinish(); }
                catch { }
            }
            return finished;
        }
    }
}
