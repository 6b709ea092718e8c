using WeldaNex;

/// <summary>
/// The value store as screens reach it (the same store as ContentRoot.Stack).
/// </summary>
public class CacheStackManager
{
	public static SAStackManager Stack { get; } = new SAStackManager();
}
