using UnityEngine;

/// <summary>
/// Shows the three recording settings (recording, microphone, wipe) as ON/OFF.
/// </summary>
public class UICommonObject_RecSettingInfo : MonoBehaviour
{
	[SerializeField] private UILabel _movieRecLabel;
	[SerializeField] private UILabel _micLabel;
	[SerializeField] private UILabel _wipeLabel;

	public void setRecInfo(bool isMovieRec, bool isEnableMic, bool isEnableWipe)
	{
		_movieRecLabel.text = OnOff(isMovieRec);
		_micLabel.text = OnOff(isEnableMic);
		_wipeLabel.text = OnOff(isEnableWipe);
	}

	private static string OnOff(bool flag)
	{
		return flag ? "ON" : "OFF";
	}
}
