namespace NorriVan.Core.Animation
{
	/// <summary>
	/// Returns a bool whose meaning is set by each implementer.
	/// </summary>
	public interface IAnimatable
	{
		/// <summary>
		/// Update the internal state to the current time
		/// </summary>
		/// <param name="currentTime">The current time in Ticks</param>
		bool Update(long currentTime);
	}
}
