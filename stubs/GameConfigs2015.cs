// Stand-in for the studio's more-games and share service (GameConfigs2015): moreGames opens the
// studio's store page; shareNew prints the post it would share.
using UnityEngine;

public static class GameConfigs2015
{
	public static void moreGames ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=example");
	}

	public static void shareNew ()
	{
		Debug.Log ("[share] I am driving the city bus. Join me!");
	}
}
