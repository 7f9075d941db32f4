/*
 * Runs the pause overlay: on start it records itself in a static field, picks a random fact
 * picture and sets the sound button picture from the current listener volume. Each frame, a
 * left-button press is hit-tested against every button's screen rectangle, and each hit calls its
 * handler and plays the "ButtonSound" object's audio. The sound button's picture doubles as the
 * stored sound setting: close, home and replay read it back into AudioListener.volume and reset
 * Time.timeScale to 1 before resuming or loading a scene.
 */
using UnityEngine;

public class GUI_Pause : MonoBehaviour 
{
	public static GUI_Pause myScript;
	
	public GUITexture Ttl_Pause;
	public GUITexture Panel_Pause;
	public GUITexture Btn_Sound;
	public GUITexture Btn_Close;
	public GUITexture Btn_Mg;
	public GUITexture Btn_Home;
	public GUITexture Btn_Reply;
	
	public Texture Sound_OnTex;
	public Texture Sound_OffTex;
	
	public GUITexture Fact;
	public Texture[] Facts;
	public int FactCount;
	
	float GUIPageWidth = 1280.0f;
	float GUIPageHeight = 800.0f;
	
	void Start() 
	{
		myScript = this;
		// Random.Range with ints excludes the upper bound, so this yields 0 to 14 and Facts needs
		// at least 15 entries.
		FactCount = Random.Range(0, 15);
		Fact.guiTexture.texture = Facts[FactCount];
		
		// Only the exact values 0 and 1 are matched; any other volume leaves the button picture as
		// set in the scene.
		if(AudioListener.volume == 0) 
		{
			Btn_Sound.guiTexture.texture = Sound_OffTex;
		}

		if(AudioListener.volume == 1) 
		{
			Btn_Sound.guiTexture.texture = Sound_OnTex;
		}
	}
	

	void GuiTextureSizer(GUITexture GUITextureName) {
	}

	void Update() 
	{	
		// Only the press frame is handled, so holding or releasing the button does nothing.
		if(Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
		if(Input.GetMouseButtonUp(0))
		{
		}
	}
	
	/// <summary>
	/// Snaps the texture to XX by YY in 0.08 seconds, then after 0.1 seconds springs it back to a
	/// zero scale with an elastic ease over 0.8 seconds.
	/// </summary>
	void clickAnim(GUITexture guiTxt, float XX,float YY)
	{
		iTween.ScaleTo(guiTxt.gameObject,iTween.Hash("x",XX,"y",YY,"time",0.08,"delay",0,"easetype",iTween.EaseType.linear)); 
		iTween.ScaleTo(guiTxt.gameObject,iTween.Hash("x",0,"y",0,"time",0.8,"delay",0.1,"easetype",iTween.EaseType.easeOutElastic));		
	}

	
	///controling taps on any content
	void MovementControl(Vector2 position)
	{
		// The checks are independent ifs, not else-ifs, so a tap inside overlapping rectangles
		// fires every matching button.
		if(Btn_Close.GetScreenRect().Contains(position)) 
		{
			print("Close Button Pressed");
			Btn_CloseFun();
			GameObject.Find("ButtonSound").gameObject.audio.Play();	
		} 
		if(Btn_Home.GetScreenRect().Contains(position))
		{
			print("Btn_Home Button Pressed");
			Invoke("Btn_HomeFun",0.5f);
			Btn_HomeFun();
			GameObject.Find("ButtonSound").gameObject.audio.Play();
		}

		if(Btn_Sound.GetScreenRect().Contains(position)) 
		{
		   	print("Sound Button Pressed");
		   	Btn_SoundFun();
		   	GameObject.Find("ButtonSound").gameObject.audio.Play();
		}

		if(Btn_Mg.GetScreenRect().Contains(position)) 
		{
			GameConfigs2015.moreGames();
			GameObject.Find("ButtonSound").gameObject.audio.Play();
		}
		
		if(Btn_Reply.GetScreenRect().Contains(position))
		{
			print("Reload Button Pressed");
				   	Btn_ReplyFun();
				   GameObject.Find("ButtonSound").gameObject.audio.Play();	
		}
	}

	void Btn_CloseFun()
	{
		print("Close Button Pressed222222222");
		
		// Hiding this object stops its Update, so no taps are handled until something reactivates
		// it.
		this.gameObject.SetActive(false);
		Time.timeScale = 1;
		
		// A new fact is chosen now so the next pause shows a different picture without waiting for
		// Start.
		FactCount = Random.Range(0, 15);
		Fact.guiTexture.texture = Facts[FactCount];
		
		JControlledCar.Is_PlayGUI = true; 
    	JControlledCar.ispaused = false;
		
		// The button picture, not MenuGUI_FT.Sound, decides the restored volume.
		if(Btn_Sound.guiTexture.texture == Sound_OffTex) 
		{
			AudioListener.volume = 0;
		}
		else 
		{
			AudioListener.volume = 1;
		}
	}
	
	void Btn_HomeFun()
	{
		if(Btn_Sound.guiTexture.texture == Sound_OffTex) 
		{
			AudioListener.volume = 0;
		}
		else 
		{
			AudioListener.volume = 1;
		}
	   	Time.timeScale = 1;
		Application.LoadLevel("Menu_TrainSim");
	}
	
	void Btn_SoundFun()
	{
   		// The shared MenuGUI_FT.Sound flag, the button picture and the listener volume are
   		// switched together so all three agree.
   		if(MenuGUI_FT.Sound) 
		{
			MenuGUI_FT.Sound = false;
			Btn_Sound.guiTexture.texture = Sound_OffTex;
			AudioListener.volume = 0;
			print("Sound Off");
		}
		else 
		{
			MenuGUI_FT.Sound = true;
			Btn_Sound.guiTexture.texture = Sound_OnTex;
			AudioListener.volume = 1;
			print("Sound On");
		}
	}
	
	void Btn_ReplyFun()
	{
		if(Btn_Sound.guiTexture.texture == Sound_OffTex) 
		{
			AudioListener.volume = 0;
		}
		else 
		{
			AudioListener.volume = 1;
		}
		Time.timeScale = 1;
		// Reloads the scene whose name JControlledCar.myLevelname holds.
		Application.LoadLevel(JControlledCar.myLevelname);
	}

	///Pause animation perform here with the use of iTween method.
	public void pauseAnimation()
	{
		print("hiiiiiiiiiiiiiii1");
		// Each element scales with a delay 0.2 seconds later than the one before, from 0.6 to 1.6
		// seconds, and its fade starts 0.2 seconds before its scale; Btn_Mg and Btn_Close share
		// the last slot.
		iTween.ScaleTo(Ttl_Pause.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",0.6, "easetype",iTween.EaseType.easeOutElastic)); 
		iTween.FadeTo(Ttl_Pause.gameObject,iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.4,  "easetype", "easeincubic"));
		
        iTween.ScaleTo(Panel_Pause.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",0.8, "easetype",iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Panel_Pause.gameObject,iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.6,  "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Reply.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",1, "easetype",iTween.EaseType.easeOutElastic)); 
		iTween.FadeTo(Btn_Reply.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 0.8,  "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Home.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",1.2, "easetype",iTween.EaseType.easeOutElastic)); 
		iTween.FadeTo(Btn_Home.gameObject, iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1,  "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Sound.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",1.4, "easetype",iTween.EaseType.easeOutElastic)); 
		iTween.FadeTo(Btn_Sound.gameObject,iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.2,  "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Mg.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",1.6, "easetype",iTween.EaseType.easeOutElastic)); 
		iTween.FadeTo(Btn_Mg.gameObject,iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.4,  "easetype", "easeincubic"));
		
		iTween.ScaleTo(Btn_Close.gameObject,iTween.Hash("x",0,"y",0,"time",1,"delay",1.6, "easetype",iTween.EaseType.easeOutElastic)); 
		iTween.FadeTo(Btn_Close.gameObject,iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.4,  "easetype", "easeincubic"));
		print("hiiiiiiiiiiiiiii2");
	}
}
