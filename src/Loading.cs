using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Loading : MonoBehaviour {

	GUITexture loadTexture;
	public Texture2D wheelTexture;
	Rect wheelPosition;
	Vector2 wheelCenter;
	float angle=10;
	Vector2 deltaPivot = Vector2.zero;
	
	GUITexture loadingtext;
	public GUITexture LoadingTexture;
	
	/// <summary>
	/// Static so another scene can set the level name before this scene loads.
	/// </summary>
	static public string levelName = string.Empty;
	float min;

	// Use this for initialization
	void Start () {
		wheelPosition = new Rect(Screen.width/2 - Screen.width/16,Screen.height/2.5f,Screen.width/8f,Screen.width/8f);
		
		// Flips y because GUI rects count down from the top, while screen coordinates count up
		// from the bottom.
		wheelCenter = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		
		LoadingTexture.pixelInset = new Rect(0, 0,Screen.width, Screen.height);
		
	}
	
	// Update is called once per frame
	void Update () {
		angle += 100 * Time.deltaTime;
		float i = Application.GetStreamProgressForLevel(Loading.levelName);
		
		if(min <= i)
		{
			min++;
		}
		// Once streaming completes, this starts the one-second wait before loading, then stops
		// these updates so that the wait starts only once.
		if(Application.GetStreamProgressForLevel(Loading.levelName) == 1)
		{
			StartCoroutine(wait());
			enabled = false;
		}
	}
	
	void OnGUI () {
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(1);
		Application.LoadLevel(Loading.levelName);
	}
}
