namespace NorriVan.Core.Animation
{
	/// <summary>
	/// The easing curve an Animatable follows; Buffered uses the spring mode instead of a curve.
	/// </summary>
	public enum AnimationType
	{
		Linear,
		Spring,
		Bounce,
		EaseInQuad,
		EaseOutQuad,
		EaseInOutQuad,
		EaseInCubic,
		EaseOutCubic,
		EaseInOutCubic,
		EaseInQuart,
		EaseOutQuart,
		EaseInOutQuart,
		EaseInQuint,
		EaseOutQuint,
		EaseInOutQuint,
		EaseInSine,
		EaseOutSine,
		EaseInOutSine,
		EaseInExpo,
		EaseOutExpo,
		EaseInOutExpo,
		EaseInCirc,
		EaseOutCirc,
		EaseInOutCirc,
		EaseInBack,
		EaseOutBack,
		EaseInOutBack,
		Elastic,
		Punch,
		Buffered
	}
}
