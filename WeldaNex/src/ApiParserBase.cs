/// <summary>
/// Common base type for every server reply model, so callers can handle any reply through one type.
/// </summary>
public abstract class ApiParserBase
{
}
