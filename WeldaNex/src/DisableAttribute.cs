using System;

/// <summary>
/// Shows a serialized field read-only in the editor's inspector; nothing at run time.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class DisableAttribute : Attribute
{
}
