using System.Collections.Generic;
using System.Linq;
using WeldaNex;

/// <summary>
/// One part of an emblem. An emblem ID names its parts from the back layer to the front, separated
/// by ','; each part is the sprite of that name.
/// </summary>
public class EmblemInfo
{
	public string PartsID { get; private set; }

	public static List<EmblemInfo> GetEmblemInfoListFromEmblemID(string emblemID)
	{
		return (emblemID ?? string.Empty).Split(',').Where(id => id != string.Empty).Select(id => new EmblemInfo { PartsID = id }).ToList();
	}

	/// <summary>
	/// The part's sprite comes through the loader when one is given.
	/// </summary>
	public EmblemParts ToEmblemParts(SAResourceLoadHelper loader)
	{
		if (loader == null)
		{
			return new EmblemParts(SAResourceManager.Load<SAResourceManager.SpritePair>(PartsID));
		}
		loader.Request<SAResourceManager.SpritePair>(PartsID);
		return new EmblemParts(loader.Get<SAResourceManager.SpritePair>(PartsID));
	}
}
