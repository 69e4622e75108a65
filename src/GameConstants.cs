/// <summary>
/// Holds one static flag that outlives scenes; GamePlay sets it on Start.
/// </summary>
public class GameConstants
{
	public static bool wasInGamePlay;
}
