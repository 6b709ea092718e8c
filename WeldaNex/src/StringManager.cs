using UnityEngine;
using System;
using System.IO;

/// <summary>
/// Checks of the player's text. The NG word list is the game's data file Resources/ngword.txt
/// (one word a line).
/// </summary>
public class StringManager
{
	public enum CHECK_RESULT
	{
		NONE,
		// Callers read a passed check under either name.
		OK = NONE,
		NO_INPUT_ERROR,
		WHITE_SPACE_ERROR,
		CONTAIN_NGWORD_ERROR,
	}

	private static string[] _ngWordList;

	private static string[] NGWordList
	{
		get
		{
			if (_ngWordList == null)
			{
				_ngWordList = File.ReadAllLines(Path.Combine(Resources.Root, "ngword.txt"));
			}
			return _ngWordList;
		}
	}

	/// <summary>
	/// Gives the text with every NG word masked by '*'; the text itself when it holds none.
	/// </summary>
	public static string CheckNGWord(string text)
	{
		foreach (string word in NGWordList)
		{
			if (word.Length > 0)
			{
				text = text.Replace(word, new string('*', word.Length));
			}
		}
		return text;
	}

	/// <summary>
	/// Checks a name or text the player typed: empty, spaces only, or holding an NG word; NONE when
	/// it passes. The callback gets the result and the text.
	/// </summary>
	public static void checkNameString(string text, Action<CHECK_RESULT, string> callback)
	{
		CHECK_RESULT result = CHECK_RESULT.NONE;
		if (string.IsNullOrEmpty(text))
		{
			result = CHECK_RESULT.NO_INPUT_ERROR;
		}
		else if (string.IsNullOrWhiteSpace(text))
		{
			result = CHECK_RESULT.WHITE_SPACE_ERROR;
		}
		else if (CheckNGWord(text) != text)
		{
			result = CHECK_RESULT.CONTAIN_NGWORD_ERROR;
		}
		callback(result, text);
	}
}
