using WeldaNex;

/// <summary>
/// Base of the app layer's behaviours.
/// </summary>
public class AppCustomBehaviour : SACustomBehaviour
{
}
