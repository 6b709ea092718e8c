/*
 * Deck-info reply: the deck's name and its units as charaInfo records.
 */
using System.Collections.Generic;

public class API_unit_getDeckInfo : ApiParserBase
{
	public class result
	{
		public string deckName;
		public List<API_common.charaInfo> deckInfo = new List<API_common.charaInfo>();
	}
}
