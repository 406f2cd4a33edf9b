/*
 * xUnit tests for Animatable, BufferedAnimatable, Controller and Descriptor. They cover timed
 * animations driven by the Controller loop, removal from the Controller during an update, the
 * value of each easing curve at 30% progress, jumps and stops, buffered settling, text parsing and
 * named categories. Several tests call CancelAnimation right after Animate so the Controller loop
 * leaves the animatable alone. They then call Update directly with chosen times for repeatable
 * values.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NorriVan.Core.Animation;
using Xunit;

namespace NorriVan.Tests
{
    public class AnimationTests
    {
        [Fact]
        public void Animate_ReachesTargetThroughControllerLoop()
        {
            var values = new List<int>();
            var done = new ManualResetEvent(false);
            // OnFinish signals the event so the test thread can wait on the Controller's own loop.
            var a = new Animatable<int> { OnValueChanged = values.Add, OnFinish = () => done.Set() };
            a.Animate(0, 100, AnimationType.EaseInOutExpo, 200);

            // WaitOne returns false on timeout, so an animation that never finishes fails the test
            // instead of hanging it.
            Assert.True(done.WaitOne(5000));
            Assert.Equal(100, a.Value);
            Assert.Equal(100, values[values.Count - 1]);
            // A value strictly between the ends proves intermediate frames were reported, and the
            // loop checks the reported values never go backwards.
            Assert.Contains(values, v => v > 0 && v < 100);
            for (var i = 1; i < values.Count; i++)
                Assert.True(values[i] >= values[i - 1]);
        }

        /// <summary>
        /// Stub whose Update counts calls and returns Run's answer, where true means finished and
        /// false means keep running.
        /// </summary>
        private class Step : IAnimatable
        {
            public Func<bool> Run;
            public int Updates;
            public bool Update(long currentTime) { Updates++; return Run(); }
        }

        [Fact]
        public void Update_LetsAnAnimationRemoveAnotherMidFrame()
        {
            // The first finishes, the third removes the second, already updated in this frame.
            var removed = new Step { Run = () => false };
            var remover = new Step { Run = () => { Controller.Remove(removed); return false; } };
            foreach (var x in new[] { new Step { Run = () => true }, removed, remover })
                Controller.Add(x);
            // First frame: all three steps run, the first finishes, and remover takes removed out
            // after removed has already run.
            Controller.Update();
            var seen = new[] { removed.Updates, remover.Updates };
            // Second frame: removed must not run again, while remover still does.
            Controller.Update();
            // Controller is static, so remover is taken out to keep it from running during later
            // tests.
            Controller.Remove(remover);
            Assert.Equal(seen[0], removed.Updates);
            Assert.True(remover.Updates > seen[1]);
        }

        [Fact]
        public void Update_FollowsEachCurve()
        {
            // Progress 0.3 of every curve's 0..1 distance, from the standard easing formulas.
            var expected = new Dictionary<AnimationType, double>
            {
                { AnimationType.Linear, 0.3 }, { AnimationType.Bounce, 0.680625 }, { AnimationType.Elastic, 0.875 },
                { AnimationType.EaseInQuad, 0.09 }, { AnimationType.EaseOutQuad, 0.51 }, { AnimationType.EaseInOutQuad, 0.18 },
                { AnimationType.EaseInCubic, 0.027 }, { AnimationType.EaseOutCubic, 0.657 }, { AnimationType.EaseInOutCubic, 0.108 },
                { AnimationType.EaseInQuart, 0.0081 }, { AnimationType.EaseOutQuart, 0.7599 }, { AnimationType.EaseInOutQuart, 0.0648 },
                { AnimationType.EaseInQuint, 0.00243 }, { AnimationType.EaseOutQuint, 0.83193 }, { AnimationType.EaseInOutQuint, 0.03888 },
                { AnimationType.EaseInSine, 1 - Math.Cos(0.15 * Math.PI) }, { AnimationType.EaseOutSine, Math.Sin(0.15 * Math.PI) },
                { AnimationType.EaseInOutSine, (1 - Math.Cos(0.3 * Math.PI)) / 2 },
                { AnimationType.EaseInExpo, 0.0078125 }, { AnimationType.EaseOutExpo, 0.875 }, { AnimationType.EaseInOutExpo, 0.03125 },
                { AnimationType.EaseInCirc, 1 - Math.Sqrt(0.91) }, { AnimationType.EaseOutCirc, Math.Sqrt(0.51) }, { AnimationType.EaseInOutCirc, 0.1 },
                { AnimationType.EaseInBack, -0.0801995 }, { AnimationType.EaseOutBack, 0.9071323 }, { AnimationType.EaseInOutBack, -0.0788335 },
            };
            // Duration 1000000 is used as milliseconds, and span turns it into counter ticks as ms
            // * frequency / 1000. With a 10 MHz counter, span is 10^10 ticks and 30% progress is
            // t0 + 3*10^9.
            const long ms = 1000000;
            var span = ms * Controller.PerformanceFrequency / 1000;
            foreach (var pair in expected)
            {
                var a = new Animatable<float>();
                var t0 = Controller.PerformanceCounter;
                a.Animate(0f, 100f, pair.Key, ms);
                // Cancelled so only the direct Update calls below move the value.
                a.CancelAnimation();

                // Update returns false because the animation isn't finished at 30%.
                Assert.False(a.Update(t0 + span * 3 / 10));
                // The 0..1 curve value is scaled by the 0..100 range; EaseOutQuad gives 1 - 0.7^2
                // = 0.51, so 51. The tolerance of 0.01 allows for float rounding.
                Assert.True(Math.Abs(pair.Value * 100 - a.Value) < 0.01, pair.Key + ": " + a.Value);
                // At twice the span, Update reports the finish and the value lands exactly on the
                // target.
                Assert.True(a.Update(t0 + span * 2));
                Assert.Equal(100f, a.Value);
            }
        }

        [Fact]
        public void Animate_JumpsWhenFirstOrImmediateAndStopsWhenValueSet()
        {
            var changed = 0;
            var a = new Animatable<float> { OnValueChanged = v => changed++ };
            // The first Animate with only a target jumps straight to 50 instead of animating.
            a.Animate(50f, AnimationType.Linear, 100000);
            Assert.Equal(50f, a.Value);

            // Zero duration jumps to the end value 10.
            a.Animate(0f, 10f, AnimationType.Linear, 0);
            Assert.Equal(10f, a.Value);

            a.Animate(0f, 100f, AnimationType.Linear, 100000);
            // Setting Value stops the running animation. After the sleep, the value is still 5 and
            // no further change callbacks have fired.
            a.Value = 5f;
            var seen = changed;
            Thread.Sleep(100);
            Assert.Equal(5f, a.Value);
            Assert.Equal(seen, changed);
        }

        [Fact]
        public void BufferedModes_SettleOnTarget()
        {
            // Velocity = gap * BufferedSpeed + velocity * BufferedFriction, from rest: neither a timed start
            // nor the first call's start is kept as velocity. Stepped here, out of the Controller loop, until
            // Update reports the finish on which the Controller drops an animation.
            Action<IAnimatable> settle = x => { var steps = 1; while (!x.Update(0)) Assert.True(++steps < 1000); };
            var a = new Animatable<float>();
            // A timed animation is started and cancelled first, so the test shows its motion isn't
            // carried into the buffered one as velocity.
            a.Animate(50f, 100f, AnimationType.Linear, 100000);
            a.CancelAnimation();
            float? first = null;
            var finishes = 0;
            a.OnValueChanged = v => first = first ?? v;
            a.OnFinish = () => finishes++;
            a.Animate(50f, 100f, new Descriptor { Type = AnimationType.Buffered });
            a.CancelAnimation();
            settle(a);
            // First step from rest: the gap of 50 times BufferedSpeed gives 1.5, so BufferedSpeed
            // here is 0.03.
            Assert.Equal(51.5f, first.Value, 3);
            Assert.Equal(100f, a.Value);
            Assert.Equal(1, finishes);

            double? firstC = null;
            var c = new Animatable<double> { OnValueChanged = v => firstC = firstC ?? v };
            c.Animate(10.0, 100.0, AnimationType.Buffered, 0);
            c.CancelAnimation();
            settle(c);
            // The same speed on a gap of 90 gives 2.7, so 10 becomes 12.7.
            Assert.Equal(12.7, firstC.Value, 3);
            Assert.Equal(100.0, c.Value);

            var i = new Animatable<int>();
            i.Animate(0, 100, AnimationType.Buffered, 0);
            i.CancelAnimation();
            settle(i);
            // With int values, the steps still end exactly on 100.
            Assert.Equal(100, i.Value);

            var b = new BufferedAnimatable();
            // The first Animate on a BufferedAnimatable jumps straight to its target.
            b.Animate(20f);
            Assert.Equal(20f, b.Value);
            b.Animate(100f);
            // Resetting Value here doesn't cancel the target, unlike on Animatable; the settle
            // still ends at 100.
            b.Value = 20f;
            settle(b);
            Assert.Equal(100f, b.Value);
        }

        [Fact]
        public void Descriptor_ParsesTextAndFallsBack()
        {
            // The text is a type name followed by a duration. An unknown type, null or empty text
            // gives Linear 1000, and a missing duration gives 1000.
            var d = new Descriptor("EaseOutQuad 500");
            Assert.Equal(AnimationType.EaseOutQuad, d.Type);
            Assert.Equal(500, d.Duration);
            foreach (var text in new[] { "Bogus abc", null, "" })
            {
                d = new Descriptor(text);
                Assert.Equal(AnimationType.Linear, d.Type);
                Assert.Equal(1000, d.Duration);
            }
            Assert.Equal(1000, new Descriptor("Bounce").Duration);
        }

        [Fact]
        public void Categories_RegisterLookUpAndRejectDuplicates()
        {
            var fast = new Descriptor { Type = AnimationType.Spring, Duration = 250 };
            // Categories live in the static Controller for the whole run, hence the test-prefixed
            // names. An unknown name returns Linear 1000, and registering a name twice throws
            // ArgumentException.
            Controller.RegisterCategory("tests.fast", fast);
            Assert.Equal(fast, Controller.GetCategoryDescriptor("tests.fast"));
            Assert.Equal(fast, new Animatable<int>("tests.fast").Descriptor);
            Assert.Equal(new Descriptor { Type = AnimationType.Linear, Duration = 1000 }, Controller.GetCategoryDescriptor("tests.none"));
            Assert.Throws<ArgumentException>(() => Controller.RegisterCategory("tests.fast", fast));
        }
    }
}
