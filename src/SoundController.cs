using UnityEngine;

/// <summary>
/// The level's sound objects, each with an AudioSource.
/// </summary>
public class SoundController : MonoBehaviour
{
	public static SoundController myScript;

	public GameObject Sound_LF;
	public GameObject Sound_BusAcel;
	public GameObject Sound_BusIdle;
	public GameObject Sound_PlayArea;
	public GameObject Sound_PlayAreaAmb;

	void Awake ()
	{
		myScript = this;
	}
}
