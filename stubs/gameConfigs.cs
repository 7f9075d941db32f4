// Stand-in for the studio's ad framework (gameConfigs): an ad-service stand-in. runActions prints
// the ad it would show for a page, unless ads were bought off (PlayerPrefs NoAdsDone = "true").
// The first one to wake stays across scenes as mee.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;

	public const string MENU_page = "MENU_page";
	public const string LEVELFAIL_page = "LEVELFAIL_page";
	public const string LEVELCOMPLETE_page = "LEVELCOMPLETE_page";
	public const string NoAdsDone = "NoAdsDone";

	void Awake ()
	{
		if (mee) {
			Destroy (gameObject);
			return;
		}
		mee = this;
		DontDestroyOnLoad (gameObject);
	}

	public void runActions (string page)
	{
		if (PlayerPrefs.GetString (NoAdsDone) != "true")
			print ("[ad] " + page);
	}
}
