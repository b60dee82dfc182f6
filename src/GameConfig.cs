/// <summary>
/// Turns a name into display text, e.g. " Bella_Rose " becomes "Bella Rose".
/// </summary>
public class GameConfig
{
	public const string URL_RATE_GOOGLE = "https://play.google.com/store/apps/details?id=com.dressup";
	public static string getNameItemYouWant (string _name)
	{
		return _name.Trim ().Replace ("_", " ");
	}
}
