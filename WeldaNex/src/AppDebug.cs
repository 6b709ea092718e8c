/*
 * Passes app error messages to SADebug.LogError unchanged.
 */
using WeldaNex;

public class AppDebug
{
	public static void LogError(string message, int level = 0)
	{
		SADebug.LogError(message);
	}
}
