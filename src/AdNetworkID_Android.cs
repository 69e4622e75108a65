/// <summary>
/// Holds the Android package name and the store search link.
/// </summary>
public class AdNetworkID_Android
{
	public const string PACKAGE_NAME = "com.example.offroad.cargo.truck";
	public const string MORE_APPS_URL = "market://search?q=pub:SampleGamesStudio";
}
