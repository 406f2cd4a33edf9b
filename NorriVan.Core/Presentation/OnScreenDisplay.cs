/*
 * Shows one message window centered on the primary screen: it slides down 48 pixels while fading
 * in over 500 ms, waits 5000 ms, then fades out over 500 ms. A single lazily created instance owns
 * the form and the visible, hiding and ready flags. The hide timer can only start or be cancelled
 * after the fade-in has finished. ExecuteAction hides the window at once and then runs the stored
 * click action.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorriVan.Core.Animation;

namespace NorriVan.Core.Presentation
{
	public class OnScreenDisplay
	{
		#region Instance

		private static OnScreenDisplay instance;

		public static OnScreenDisplay Instance
		{
			get
			{
				if (instance == null) { instance = new OnScreenDisplay(); }
				return instance;
			}
		}

		#endregion

		private readonly OnScreenDisplayForm form;
		private Point position;
		private Action action;
		/// <summary>
		/// True only from the end of a fade-in until a hide begins; the hide-timer methods do
		/// nothing while it is false.
		/// </summary>
		private bool ready;
		private Animatable<float> timeoutAnimation;
		private Animatable<float> fadeAnimation;
		private bool visible;
		private bool hiding;

		private OnScreenDisplay()
		{
			form = new OnScreenDisplayForm();
		}

		public void ForcedInitialization()
		{
		}

		public void ForcedFinalization()
		{
		}

		public void Show(string message, Action clickAction = null)
		{
			form.Message = message;
			action = clickAction;

			// When a message is already showing or fading in, only its text and click action change;
			// position, animation and the pending hide timer are left as they are. One that is
			// fading out is shown again from the start.
			if (visible && !hiding) return;
			fadeAnimation?.CancelAnimation();
			visible = true;
			hiding = false;
			ready = false;

			Rectangle bounds = Screen.PrimaryScreen.Bounds;
			// For example, a 1920-pixel-wide screen and a 400-pixel-wide form give X = (1920 -
			// 400)/2 = 760.
			position = new Point(bounds.Left + (bounds.Width - form.Width)/2,
			                     bounds.Top + (bounds.Height - form.Height)/2);

			form.Update();
			form.Alpha = 0;
			form.Position = new Point(position.X, position.Y - 48);
			form.MakeTopMost();

			fadeAnimation = new Animatable<float>
				{
					OnValueChanged = UpdateAnimation, OnFinish = () =>
						{
							UpdateAnimation(1);
							ready = true;
							StartHideProcess(5000);
						}
				};
			fadeAnimation.Animate(0, 1, AnimationType.EaseInOutQuint, 500);
		}

		private void UpdateAnimation(float value)
		{
			// A value of 0 puts the form 48 pixels above its rest point, 0.5 puts it 24 above, and
			// 1 puts it at rest; alpha tops out at 128.
			form.Position = new Point(position.X, position.Y - (int)(48 * (1 - value)));
			form.Alpha = (int)(value * 128);
		}

		public void CancelHideProcess()
		{
			if (!visible || !ready || timeoutAnimation == null) return;

			timeoutAnimation.CancelAnimation();
			timeoutAnimation = null;
		}

		public void StartHideProcess(int duration)
		{
			CancelHideProcess();
			if (!visible || !ready) return;

			// Only the finish callback is used, so the message fades out after duration
			// milliseconds.
			timeoutAnimation = new Animatable<float>() {OnFinish = () => Hide()};
			timeoutAnimation.Animate(0, 1, AnimationType.Linear, duration);
		}

		public void Hide(bool hideImmediately = false)
		{
			if (!visible) return;

			// The pending hide timer and a running fade stop here, so neither acts on a later
			// message.
			CancelHideProcess();
			fadeAnimation.CancelAnimation();
			ready = false;
			hiding = true;
			Action finishAction = () =>
				{
					form.Alpha = 0;
					// Parks the form far off-screen instead of closing it, so the same form is
					// reused.
					form.Position = new Point(-25000, -25000);
					visible = false;
				};

			if (hideImmediately)
			{
				finishAction();
				return;
			}

			fadeAnimation = new Animatable<float>
				{
					OnValueChanged = (value) => UpdateAnimation(value), OnFinish = () =>
						{
							UpdateAnimation(0);
							finishAction();
						}
				};
			fadeAnimation.Animate(1, 0, AnimationType.EaseInOutQuint, 500);
		}

		public void HideImmediately()
		{
			Hide(true);
		}

		public void ExecuteAction()
		{
			if (!visible) return;
			// Hiding first leaves visible false, so an action that calls Show starts a fresh
			// message.
			HideImmediately();
			if (action != null)
				action();
		}
	}
}
