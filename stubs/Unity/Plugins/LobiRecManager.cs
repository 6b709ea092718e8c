// Stands in for the Lobi video-recording SDK's manager: recording is reported available, and the three recording settings are kept.
using UnityEngine;

public class LobiRecManager : MonoBehaviour
{
	public bool IsMovieRec { get; set; }
	public bool IsEnableMic { get; set; }
	public bool IsEnableWipe { get; set; }

	public bool isLobiRecActive()
	{
		return true;
	}
}
