/// <summary>
/// One day of the login bonus as a row shows it.
/// </summary>
public class LoginBonusData
{
	public enum Type { EventTicket, Diamond }

	public int day;
	public bool isGet;
	public bool isCurrent;
	public Type type;
}

/// <summary>
/// The first-time specials of the login bonus: the Driving illustration on login day 3 and the
/// Illumination illustration on day 7.
/// </summary>
public class SpecialEventData
{
	public const int DrivingLoginDays = 3;
	public const int IlluminationLoginDays = 7;

	public SystemManager.SpecialEvent SpecialEvent;

	public static SpecialEventData GetSpecialEventData(SystemManager.SpecialEvent specialEvent)
	{
		return new SpecialEventData() { SpecialEvent = specialEvent };
	}
}

/// <summary>
/// The reward of the login bonus shown now, granted when the panel closes.
/// </summary>
public static class PopupLoginRewards
{
	public static System.Action Save;
}
