namespace Utilities
{
	/// <summary>
	/// An illustration with no unlock record is read as Lock, Locked or Closed: all three are one
	/// value.
	/// </summary>
	public enum IllustState
	{
		Lock,
		Locked = Lock,
		Closed = Lock,
		New,
		Normal,
	}
}
