/*
 * Defines the data shapes for voice API responses, with each class deriving from ApiParserBase and
 * nesting a result. Voice payloads arrive as a voice_data string alongside samples, channels and
 * frequency ints, and nothing here decodes them.
 */
using System.Collections.Generic;

public class API_voice_getUserVoice : ApiParserBase
{
	public API_voice_getUserVoice()
	{
	}

	public class result
	{
		public int voice_type;
		public string voice_data;
		public int samples;
		public int channels;
		public int frequency;
		public string res_id;
	}
}

public class API_voice_getUserVoiceList : ApiParserBase
{
	public API_voice_getUserVoiceList()
	{
	}

	public class result
	{
		public List<voiceInfo> voiceList = new List<voiceInfo>();
	}

	public class voiceInfo
	{
		public int VOICE_SET_DIV;
		public int SET_NUMBER;
		public string DECK_NAME;
		public string END_DATE;
		public int USE_FLG;
	}
}

public class API_voice_getUserVoiceSet : ApiParserBase
{
	public API_voice_getUserVoiceSet()
	{
	}

	public class result
	{
		public List<voiceInfo> voiceInfo = new List<voiceInfo>();
	}

	/// <summary>
	/// Has the same fields as API_voice_getUserVoice.result but is a separate type, so converting
	/// between them means copying field by field.
	/// </summary>
	public class voiceInfo
	{
		public int voice_type;
		public string voice_data;
		public int samples;
		public int channels;
		public int frequency;
		public string res_id;
	}
}

public class API_voice_setUserVoice : ApiParserBase
{
	public API_voice_setUserVoice()
	{
	}

	public class result
	{
		public int successFlg;
	}
}

public class API_voice_setVoiceChara : ApiParserBase
{
	public API_voice_setVoiceChara()
	{
	}

	public class result
	{
		/// <summary>
		/// Named success_flg here, unlike successFlg in API_voice_setUserVoice.
		/// </summary>
		public int success_flg;
	}
}
