/*
 * Runs the level-complete screen: Start records the finished run in PlayerPrefs and in static
 * fields of JControlledCar, then uses iTween to bring in either the results panel or a rating
 * prompt. Start must store the best time and the unlock count while CurrentLevelNew still names
 * the finished level. Only after that may it call setPrefs, which advances the level counters that
 * the Next and Replay paths depend on. Update tests each mouse press and release against the
 * GUITexture buttons. A press plays a short bounce and a click sound; a release schedules the
 * button's action, most of them one second later through Invoke. The navigation buttons load the
 * menu scene or the Loading scene, and level_complete_val and Loading.levelName carry the choice
 * across the load.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour
{
    /// <summary>
    /// These GUITextures are both graphics and buttons. Update decides a tap by testing the pointer
    /// against each one's GetScreenRect, so a button's clickable area follows wherever its texture
    /// currently sits on screen.
    /// </summary>
    public GUITexture Ttle_LvlCmplt, Btn_Home, Btn_Next, Btn_Replay, Btn_Mg, Btn_Facebook, Btn_Whatsapp, Btn_Twitter, Btn_FacebookMess;
    public GUITexture Star1, Star2, Star3, board, RateMeBoard, Btn_Ok, Btn_Close;
    /// <summary>
    /// Holds CurrentLevelNew as Start found it, before setPrefs moves the counters on. This makes
    /// it the number of the level just finished and the base for the unlock count.
    /// </summary>
    int nextlevel;
    public GameObject Sound_Btn, Sound_Bg;
    /// <summary>
    /// All three stay hidden from Start until showTime turns them on, one second after the results
    /// panel starts animating in.
    /// </summary>
    public GUIText yourTime, bestTime, totalMoneyGUI;
    /// <summary>
    /// Start sets this to 0 and only nextLevel sets it to 1. Because it is static, the value
    /// survives the scene load and records whether the player left through Next or through Home.
    /// </summary>
    public static int level_complete_val;
    /// <summary>
    /// This and the two flags below are set by showRating, one flag per star band; nothing on this
    /// screen clears them again.
    /// </summary>
    private bool draw2Stars = false;
    private bool draw3Stars = false;
    private bool draw1Stars = false;
    /// <summary>
    /// showRating fills this with the absolute value of JControlledCar.timeseconds before comparing
    /// it with its 150 and 250 thresholds.
    /// </summary>
    private float _totalSecs;
    int Score;
    private int goodsscore;
    /// <summary>
    /// Static, so the score chosen by showRating (5000, 3000 or 1000) stays readable after this
    /// scene is gone.
    /// </summary>
    public static int  levelscore;
    private int timebonus;
    public string medalname;
    /// <summary>
    /// Start sets this true on every finish, and nothing shown here sets it back.
    /// </summary>
    public static bool levelcomplete = false;
    /// <summary>
    /// Static holder for the finished level plus one; Start compares it with the stored
    /// LevelsUnlocked value.
    /// </summary>
    public static int unlocklevel = 0;
    public static int maxunlocked;
    private bool rateUsclicked;
    private bool mgamesclicked;
    /// <summary>
    /// Set by LvlCmplt_Tween. Ok and Close check it so that closing the rating prompt brings the
    /// results panel in once, and does not replay it when the results were already shown.
    /// </summary>
    private bool resultsShown;

    /// <summary>
    /// Static, so the count carries over from one level-complete screen to the next for as long as
    /// the program runs. A restart sets it back to 0.
    /// </summary>
    public static int RateMeCount = 0;
    // Use this for initialization
    void Start()
    {
        // Every finish starts as "not via Next"; only nextLevel raises this to 1 before it loads
        // the menu.
        level_complete_val = 0;

        print("JControlledCar.CurrentThemeLeve............. : " + JControlledCar.CurrentThemeLevel);
        print("JControlledCar.CurrentLevelNew.............. : " + JControlledCar.CurrentLevelNew);

        // The check runs before setPrefs, so CurrentThemeLevel is still the level just finished.
        // Finishing level 4 keeps Next; finishing level 5 or any later one hides it, and a free
        // ride always hides it.
        if (JControlledCar.CurrentThemeLevel >= 5 || MenuGUI_FT.freeModeActivated)
        {
            Btn_Next.gameObject.SetActive(false);
        }
        else
        {
            Btn_Next.gameObject.SetActive(true);
        }
        // Hidden here and turned on by showTime, so the times and money appear after the panel has
        // begun its entrance tween.
        yourTime.gameObject.SetActive(false);
        bestTime.gameObject.SetActive(false);
        totalMoneyGUI.gameObject.SetActive(false);
        // Zeroes the crash tally on JControlledCar each time a level is finished.
        JControlledCar.crashPointsNum = 0;
        // Must come before storeBestTime. A level with no stored best would otherwise read 0
        // minutes, and no run could then beat it.
        settingBestTimePrefs();
        levelcomplete = true;
        // Read before setPrefs runs further down, so it is the finished level's number and not the
        // next one's.
        nextlevel = JControlledCar.CurrentLevelNew;
        // Unlocks the level after the one just finished: finishing level 4 gives 5. This write
        // only raises the stored value, so replaying an early level keeps later unlocks. A free
        // ride unlocks nothing.
        unlocklevel = nextlevel;
        unlocklevel++;
        // A missing LevelsUnlocked key reads as 0, so the first finish always writes the value.
        if (!MenuGUI_FT.freeModeActivated && unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
        {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);
        }
        // Also relies on setPrefs not having run yet: storeBestTime picks its PlayerPrefs keys
        // from CurrentLevelNew, which must still be the finished level.
        storeBestTime();   // To show best time fo that level
        // All three stars are animated on every finish. Their scale tweens start at 1.4 s, 1.6 s
        // and 1.8 s, each after a fade that begins 0.2 s earlier.
        Star3Tweeen();
        
        // Text size scales with screen height: an 800-pixel-high screen gives 800 / 25 = 32, and
        // integer division drops any remainder.
        bestTime.fontSize = Screen.height / 25;
        yourTime.fontSize = Screen.height / 25;
        totalMoneyGUI.fontSize = Screen.height / 25;
        // Advances the static level counters to the next level. Code above this call sees the
        // level just finished; code after it sees the next one. A free ride leaves them.
        if (!MenuGUI_FT.freeModeActivated)
            setPrefs();

     


        // While RateMeShow is still 0 (the rating Ok button was never pressed), every third finish
        // shows the rating prompt in place of the results. The results then wait for Ok or Close.
        if (PlayerPrefs.GetInt("RateMeShow") == 0)
        {
            // Counts finishes in this run. Reaching 3 resets the count, so the prompt comes on
            // finishes 3, 6, 9 and so on, provided RateMeShow stays 0.
            RateMeCount++;
            // Example: the count goes 1 and 2 on the first two finishes, which show the results.
            // On the third it hits 3, drops back to 0 and shows the prompt; resultsShown stays
            // false until Ok or Close.
            if (RateMeCount == 3)
            {
                RateMeCount = 0;
                Debug.Log("Rate Me Popup");
                showRateMe();
            }
            else
            {
                LvlCmplt_Tween();
            }
        }
        else
        {
           
            LvlCmplt_Tween();
        }

    }
    
    /// <summary>
    /// Called by Invoke from LvlCmplt_Tween one second after the panel starts animating. It only
    /// reveals texts that storeBestTime has already filled.
    /// </summary>
    void showTime()
    {
        
        yourTime.gameObject.SetActive(true);
        bestTime.gameObject.SetActive(true);
        totalMoneyGUI.gameObject.SetActive(true); 
    }
    /// <summary>
    /// Each theme from 1 to 4 moves CurrentThemeLevel and CurrentLevelNew forward by one and raises
    /// that theme's own unlock key when the new level is higher. Theme 5 or any other value changes
    /// nothing, and resetBtn depends on this when it steps back only for themes 1 to 4.
    /// </summary>
    void setPrefs() {
        if (JControlledCar.CurrentTheme == 1) {
            JControlledCar.CurrentThemeLevel++;
            JControlledCar.CurrentLevelNew++;
            // Example: finishing theme 2, level 3 moves CurrentThemeLevel to 4. LevelsUnlockedTh_2
            // is then written only if it was below 4, so an earlier, higher unlock is kept.
            if (JControlledCar.CurrentThemeLevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlockedTh_1))
            {
                PlayerPrefs.SetInt(gameEnum.LevelsUnlockedTh_1, JControlledCar.CurrentThemeLevel);
            }
        }
        else if (JControlledCar.CurrentTheme == 2) {
            JControlledCar.CurrentThemeLevel++;
            JControlledCar.CurrentLevelNew++;
            if (JControlledCar.CurrentThemeLevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlockedTh_2))
            {
                PlayerPrefs.SetInt(gameEnum.LevelsUnlockedTh_2, JControlledCar.CurrentThemeLevel);
            }
        }
        else if (JControlledCar.CurrentTheme == 3) {
            JControlledCar.CurrentThemeLevel++;
            JControlledCar.CurrentLevelNew++;
            if (JControlledCar.CurrentThemeLevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlockedTh_3))
            {
                PlayerPrefs.SetInt(gameEnum.LevelsUnlockedTh_3, JControlledCar.CurrentThemeLevel);
            }
            // Theme 3 also schedules the rating panel 1.2 s later. This happens on every finish in
            // that theme until Ok stores RateMeShow, on top of the counter in Start.
            if (PlayerPrefs.GetInt("RateMeShow") == 0)
                Invoke("showRateMe",1.2f);
        }
        else if (JControlledCar.CurrentTheme == 4) {
            JControlledCar.CurrentThemeLevel++;
            JControlledCar.CurrentLevelNew++;
            if (JControlledCar.CurrentThemeLevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlockedTh_4))
            {
                PlayerPrefs.SetInt(gameEnum.LevelsUnlockedTh_4, JControlledCar.CurrentThemeLevel);
            }
        }
    }
    /// <summary>
    /// Runs 1.6 s after the results panel starts, through Invoke from LvlCmplt_Tween, and hands the
    /// level-complete page id to gameConfigs.mee.
    /// </summary>
    void Ad_LvlCmplt_RunAction()
    {
        // The Unity object test skips the call when gameConfigs.mee holds no live object.
        if (gameConfigs.mee)
        {
            gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
        }
    }
    /// <summary>
    /// Brings in the rating board, then the Ok and Close buttons, by scaling each toward 0,0 with
    /// an elastic ease and fading its alpha to 0.5. HideRateMe later takes the board back to alpha
    /// 0.
    /// </summary>
    void showRateMe()
    {
        

        iTween.ScaleTo(RateMeBoard.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", .2, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(RateMeBoard.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", 0, "easetype", "easeincubic"));


        iTween.ScaleTo(Btn_Ok.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Ok.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", .8, "easetype", "easeincubic"));

        iTween.ScaleTo(Btn_Close.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        // Close starts fading in 4 s after the prompt opens, while Ok starts at 0.8 s, so Ok
        // becomes visible well before Close.
        iTween.FadeTo(Btn_Close.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", 4, "easetype", "easeincubic"));
    }
    /// <summary>
    /// Fades the board to alpha 0 and slides the two buttons away over half a second, instead of
    /// deactivating anything.
    /// </summary>
    void HideRateMe()
    {
        iTween.ScaleTo(RateMeBoard.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", .2, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(RateMeBoard.gameObject, iTween.Hash("alpha", 0, "time", .5f, "delay", 0, "easetype", "easeincubic"));


        iTween.ScaleTo(Btn_Ok.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        // Ok moves to local y -2 and Close to local y 2. GUITexture positions use a 0 to 1
        // viewport range, so both end up off screen, and their screen rects go with them.
        iTween.MoveTo(Btn_Ok.gameObject, iTween.Hash("y", -2, "time", .5f, "delay", 0, "easetype", iTween.EaseType.linear,"islocal",true));

        iTween.ScaleTo(Btn_Close.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveTo(Btn_Close.gameObject, iTween.Hash("y", 2, "time", .5f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));
    }

    // Level complete merthodsssss
    void LvlCmplt_Tween()
    {
        // Set first so that Ok or Close, pressed later, does not start this entrance a second
        // time.
        resultsShown = true;
        // Times and money appear at 1 s; the level-complete action follows at 1.6 s, once most of
        // the panel has arrived.
        Invoke("showTime", 1f);
        Invoke("Ad_LvlCmplt_RunAction", 1.6f);
        // Board and title scale at 0.2 s and fade from 0 s. Each button after them is 0.2 s later
        // (0.4, 0.6, 0.8, 1.0 s), and the share buttons follow at 0.1 s steps (1.2 to 1.5 s).
        // Every fade leads its scale by 0.2 s.
        iTween.ScaleTo(board.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", .2, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(board.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", 0, "easetype", "easeincubic"));

		iTween.ScaleTo(Ttle_LvlCmplt.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", .2, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Ttle_LvlCmplt.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", 0, "easetype", "easeincubic"));


		iTween.ScaleTo(Btn_Replay.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", .4, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Btn_Replay.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", .2, "easetype", "easeincubic"));

		iTween.ScaleTo(Btn_Home.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", .6, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Btn_Home.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", .4, "easetype", "easeincubic"));

		iTween.ScaleTo(Btn_Mg.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", .8, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Btn_Mg.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", .6, "easetype", "easeincubic"));

		// Btn_Next is tweened even when Start deactivated it. Its input checks also test
		// activeSelf, so a hidden Next never acts.
		iTween.ScaleTo(Btn_Next.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.FadeTo(Btn_Next.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", .8, "easetype", "easeincubic"));

        iTween.ScaleTo(Btn_FacebookMess.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1.2f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_FacebookMess.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", 1.0f, "easetype", "easeincubic"));

        iTween.ScaleTo(Btn_Twitter.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1.3f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Twitter.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", 1.1f, "easetype", "easeincubic"));

       iTween.ScaleTo(Btn_Whatsapp.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1.4f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Whatsapp.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", 1.2f, "easetype", "easeincubic"));

        iTween.ScaleTo(Btn_Facebook.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1.5f, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Btn_Facebook.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", 1.3f, "easetype", "easeincubic"));
		
    }
    /// <summary>
    /// Animates only the first star, with the same 1.2 s fade and 1.4 s scale timings that
    /// Star3Tweeen uses for it.
    /// </summary>
    void Star1Tweeen()
    {
        iTween.ScaleTo(Star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1.4, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Star1.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", 1.2, "easetype", "easeincubic"));
    }
    /// <summary>
    /// Animates the first two stars with the same staggered timings as Star3Tweeen, leaving out the
    /// third.
    /// </summary>
    void Star2Tweeen()
    {
        iTween.ScaleTo(Star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1.4, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Star1.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", 1.2, "easetype", "easeincubic"));
        iTween.ScaleTo(Star2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Star2.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", 1.4, "easetype", "easeincubic"));
    }
    /// <summary>
    /// Stars come in at 0.2 s intervals: fades at 1.2, 1.4 and 1.6 s, scales at 1.4, 1.6 and 1.8 s.
    /// </summary>
    void Star3Tweeen()
    {
        iTween.ScaleTo(Star1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1.4, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Star1.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", 1.2, "easetype", "easeincubic"));
        iTween.ScaleTo(Star2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1.6, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Star2.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", 1.4, "easetype", "easeincubic"));
        iTween.ScaleTo(Star3.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 1.8, "easetype", iTween.EaseType.easeOutElastic));
        iTween.FadeTo(Star3.gameObject, iTween.Hash("alpha", 0.5, "time", .5f, "delay", 1.6, "easetype", "easeincubic"));
    }
    // Level complete merthodsssss ends.........................................................................................

    // Update is called once per frame
    void Update()
    {

        // Press and release are handled separately. A release acts on whichever button contains
        // the release point, even if the press landed elsewhere.
        if (Input.GetMouseButtonDown(0))
        {
            MovementControlDown(Input.mousePosition);
        }
        if (Input.GetMouseButtonUp(0))
        {
            MovementControl(Input.mousePosition);
        }

    }
    /// <summary>
    /// Scales the texture toward (XX, YY) in 0.08 s, then from 0.1 s brings it back toward 0,0 with
    /// an elastic ease over 0.8 s. With the -0.02 values used here this is a short dip and bounce.
    /// </summary>
    void clickAnim(GUITexture guiTxt, float XX, float YY)
    {
        iTween.ScaleTo(guiTxt.gameObject, iTween.Hash("x", XX, "y", YY, "time", 0.08f, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(guiTxt.gameObject, iTween.Hash("x", 0, "y", 0, "time", .8f, "delay", .1f, "easetype", iTween.EaseType.easeOutElastic));
    }
    /// <summary>
    /// Gives press feedback only: a bounce and the click sound. Each button is tested on its own,
    /// so a point inside two overlapping rects animates both. Btn_Mg has no press feedback here.
    /// </summary>
    void MovementControlDown(Vector2 position)
    {


        if (Btn_Home.GetScreenRect().Contains(position))
        {
			clickAnim(Btn_Home,-0.02f,-0.02f);
            // Plays the shared click source through the legacy audio component on Sound_Btn.
            Sound_Btn.audio.Play();

        }
        if (Btn_Replay.GetScreenRect().Contains(position))
        {
			clickAnim(Btn_Replay,-0.02f,-0.02f);
            Sound_Btn.audio.Play();

        }
        // activeSelf keeps a hidden Next from reacting, because its screen rect is still tested
        // when it is inactive.
        if (Btn_Next.GetScreenRect().Contains(position) && Btn_Next.gameObject.activeSelf)
        {
			clickAnim(Btn_Next,-0.02f,-0.02f);
            Sound_Btn.audio.Play();

        }

        if (Btn_Ok.GetScreenRect().Contains(position))
        {
            clickAnim(Btn_Ok, -0.02f, -0.02f);
            Sound_Btn.audio.Play();

        }
        if (Btn_Close.GetScreenRect().Contains(position))
        {
            clickAnim(Btn_Close, -0.02f, -0.02f);
            Sound_Btn.audio.Play();

        }


        if (Btn_Facebook.GetScreenRect().Contains(position))
        {
            clickAnim(Btn_Facebook, -0.02f, -0.02f);
            Sound_Btn.audio.Play();

        }
        if (Btn_FacebookMess.GetScreenRect().Contains(position))
        {
            clickAnim(Btn_FacebookMess, -0.02f, -0.02f);
            Sound_Btn.audio.Play();

        }
        if (Btn_Twitter.GetScreenRect().Contains(position))
        {
            clickAnim(Btn_Twitter, -0.02f, -0.02f);
            Sound_Btn.audio.Play();

        }
        if (Btn_Whatsapp.GetScreenRect().Contains(position))
        {
            clickAnim(Btn_Whatsapp, -0.02f, -0.02f);
            Sound_Btn.audio.Play();

        }
    }
    /// <summary>
    /// Acts on release. The navigation and share buttons go through Invoke with a one-second wait,
    /// which lets the press bounce and click sound run before the scene changes or sharing starts.
    /// There is no else between the checks, so overlapping buttons all act.
    /// </summary>
    void MovementControl(Vector2 position)
    {
        if (Btn_Home.GetScreenRect().Contains(position))
        {

            // homeFun loads the menu with level_complete_val left at the 0 that Start set.
            Invoke("homeFun", 1f);
        }

        if (Btn_Replay.GetScreenRect().Contains(position))
        {
            // resetBtn moves the level counters back before building the scene name, so it needs
            // setPrefs to have run exactly once on this screen.
            Invoke("resetBtn", 1f);
        }

        // Same activeSelf guard as on press: with Next hidden at level 5 or later, or in a free
        // ride, this branch never schedules nextLevel.
        if (Btn_Next.GetScreenRect().Contains(position) && Btn_Next.gameObject.activeSelf)
        {
            Invoke("nextLevel", 1f);
        }
        // More Games acts at once, with no delay and no scene change.
        if (Btn_Mg.GetScreenRect().Contains(position))
        {
            GameConfigs2015.moreGames();
        }
        // Ok and Close both hide the prompt, and bring in the results panel if Start held it back
        // on this finish.
        if (Btn_Ok.GetScreenRect().Contains(position))
        {
            print("RAte Me ok");
            // Opens the game's store page in the platform's browser or store app.
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.drivinggame&hl=en");
            // Once this is 1, both the every-third-finish check in Start and the theme-3 schedule
            // in setPrefs stop showing the prompt.
            PlayerPrefs.SetInt("RateMeShow", 1);
            HideRateMe();
            if (!resultsShown)
                LvlCmplt_Tween();

        }
        // Close only hides the prompt and stores nothing, so RateMeCount can bring it back three
        // finishes later.
        if (Btn_Close.GetScreenRect().Contains(position))
        {
            print("Rate Me Close");
            HideRateMe();
            if (!resultsShown)
                LvlCmplt_Tween();

        }
        // All four share buttons schedule different methods, but each of those ends in the same
        // GameConfigs2015.shareNew call.
        if (Btn_Facebook.GetScreenRect().Contains(position))
        {
            Invoke("facebook_BTN", 1f);
        }
        if (Btn_FacebookMess.GetScreenRect().Contains(position))
        {
            Invoke("facebookMess_BTN", 1f);
        }
       
        if (Btn_Twitter.GetScreenRect().Contains(position))
        {
            Invoke("Twitter_BTN", 1f);
        }
        
		if (Btn_Whatsapp.GetScreenRect().Contains(position))
		{
			Invoke("Whatsapp_BTN", 1f);
		}
    }

    /// <summary>
    /// Same body as the other three share handlers: each calls GameConfigs2015.shareNew with no
    /// argument, so the service used does not depend on which button was pressed.
    /// </summary>
    void facebook_BTN()
    {
       GameConfigs2015.shareNew();
    }
    void facebookMess_BTN()
    {
       GameConfigs2015.shareNew();
    }
	void Twitter_BTN()
	{
		GameConfigs2015.shareNew();
	}
	void Whatsapp_BTN()
	{
		GameConfigs2015.shareNew();
	}
    /// <summary>
    /// Differs from homeFun only by setting level_complete_val to 1 before loading the same menu
    /// scene. The counters already point at the next level because setPrefs ran in Start.
    /// </summary>
    void nextLevel()
    {
        level_complete_val = 1;
        Application.LoadLevel("Menu_TrainSim");

    }
    /// <summary>
    /// Loads the menu with level_complete_val still at 0, which is how this path differs from
    /// nextLevel.
    /// </summary>
    void homeFun()
    {
        Application.LoadLevel("Menu_TrainSim");
    }
    /// <summary>
    /// setPrefs advanced both counters on entry for themes 1 to 4, and stepping only those back points
    /// the reload at the level just finished. The scene name is built as LEVEL{theme}_{level}:
    /// theme 2, level 3 gives "LEVEL2_3". It is loaded through the Loading scene. A theme outside 1
    /// to 5 loads nothing. A free ride reloads its own level.
    /// </summary>
    void resetBtn()
    {
        // A free ride skipped setPrefs, so nothing needs stepping back, and the stored level name
        // is reused as it is.
        if (MenuGUI_FT.freeModeActivated)
        {
            Loading.levelName = JControlledCar.myLevelname;
            Application.LoadLevel("Loading");
            return;
        }
        // Example: setPrefs moved theme 1, level 4 on to 5; this step brings it back to 4, and the
        // name below becomes "LEVEL1_4".
        if (JControlledCar.CurrentTheme >= 1 && JControlledCar.CurrentTheme <= 4)
        {
            JControlledCar.CurrentThemeLevel--;
            JControlledCar.CurrentLevelNew--;
        }
        if (JControlledCar.CurrentTheme == 1)
        {
            Loading.levelName = "LEVEL1_" +JControlledCar.CurrentThemeLevel;
            // Stored in myLevelname, the same field the free-ride branch above reloads from, so a
            // later replay can use this name directly.
            JControlledCar.myLevelname = Loading.levelName;
            Application.LoadLevel("Loading");
        }
        else if (JControlledCar.CurrentTheme == 2)
        {
            Loading.levelName = "LEVEL2_" + JControlledCar.CurrentThemeLevel;
            JControlledCar.myLevelname = Loading.levelName;
            Application.LoadLevel("Loading");
        }
        else if (JControlledCar.CurrentTheme == 3)
        {
            Loading.levelName = "LEVEL3_" + JControlledCar.CurrentThemeLevel;
            JControlledCar.myLevelname = Loading.levelName;
            Application.LoadLevel("Loading");
        }
        else if (JControlledCar.CurrentTheme == 4)
        {
            Loading.levelName = "LEVEL4_" + JControlledCar.CurrentThemeLevel;
            JControlledCar.myLevelname = Loading.levelName;
            Application.LoadLevel("Loading");
        }
        else if (JControlledCar.CurrentTheme == 5)
        {
            Loading.levelName = "LEVEL5_" + JControlledCar.CurrentThemeLevel;
            JControlledCar.myLevelname = Loading.levelName;
            Application.LoadLevel("Loading");

        }

        
    }
    /// <summary>
    /// Runs from Start before setPrefs, so CurrentLevelNew is the level just played. It picks that
    /// level's pair of best-minute and best-second keys, updates them when this run is faster, then
    /// fills both time texts. For a level outside 1 to 20 neither time text is set, and only the
    /// money text changes.
    /// </summary>
    void storeBestTime()                               //Best Timeee............!  BEST BEST!========
    {
        // Money is shown as the stored total, read from PlayerPrefs and turned into text by
        // concatenation.
        totalMoneyGUI.text = string.Empty + PlayerPrefs.GetInt(gameEnum.myTotalDollars);
        if (JControlledCar.CurrentLevelNew == 1)
        {
            // Same minutes with fewer or equal seconds counts as a record. Example: best 02:30,
            // run 02:15, so 02:15 is written. Ties are written too, which leaves the values the
            // same.
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel1Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel1Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel1Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            // Fewer minutes counts as a record whatever the seconds. Example: best 02:10, run
            // 01:50, so 01:50 is written. A run of 03:05 passes neither check, and the best stays.
            // After the first check writes, minutes are equal, so this check is false and nothing
            // is written twice.
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel1Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel1Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, newsmoothfollow.displaySeconds);
            }
            // {0:00} pads each part to two digits, so 2 minutes 5 seconds shows as "02:05". Best
            // time is read back after any write, so a new record shows in both texts.
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel1Min), PlayerPrefs.GetInt(gameEnum.bestLevel1Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 2)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel2Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel2Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel2Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel2Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel2Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel2Min), PlayerPrefs.GetInt(gameEnum.bestLevel2Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 3)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel3Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel3Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel3Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel3Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel3Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel3Min), PlayerPrefs.GetInt(gameEnum.bestLevel3Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 4)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel4Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel4Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel4Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel4Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel4Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel4Min), PlayerPrefs.GetInt(gameEnum.bestLevel4Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 5)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel5Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel5Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel5Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");

            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel5Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel5Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, newsmoothfollow.displaySeconds);

            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel5Min), PlayerPrefs.GetInt(gameEnum.bestLevel5Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 6)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel6Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel6Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel6Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel6Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel6Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel6Min), PlayerPrefs.GetInt(gameEnum.bestLevel6Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 7)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel7Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel7Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel7Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel7Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel7Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel7Min), PlayerPrefs.GetInt(gameEnum.bestLevel7Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 8)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel8Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel8Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel8Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel8Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel8Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel8Min), PlayerPrefs.GetInt(gameEnum.bestLevel8Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 9)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel9Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel9Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel9Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel9Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel9Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel9Min), PlayerPrefs.GetInt(gameEnum.bestLevel9Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 10)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel10Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel10Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel10Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel10Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel10Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel10Min), PlayerPrefs.GetInt(gameEnum.bestLevel10Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 11)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel11Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel11Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel11Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel11Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel11Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel11Min), PlayerPrefs.GetInt(gameEnum.bestLevel11Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 12)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel12Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel12Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel12Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel12Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel12Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel12Min), PlayerPrefs.GetInt(gameEnum.bestLevel12Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 13)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel13Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel13Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel13Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel13Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel13Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel13Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel13Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel13Min), PlayerPrefs.GetInt(gameEnum.bestLevel13Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 14)
        {
            // Levels 14 and 15 log a marker line before the same compare-and-store steps as the
            // other levels.
            print("1111111111111111144444444444444444444");
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel14Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel14Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel14Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel14Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel14Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel14Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel14Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel14Min), PlayerPrefs.GetInt(gameEnum.bestLevel14Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 15)
        {
            print("1111111111111111155555555555555555555");
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel15Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel15Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel15Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel15Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel15Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel15Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel15Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel15Min), PlayerPrefs.GetInt(gameEnum.bestLevel15Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 16)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel16Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel16Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel16Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel16Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel16Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel16Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel16Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel16Min), PlayerPrefs.GetInt(gameEnum.bestLevel16Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 17)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel17Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel17Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel17Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel17Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel17Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel17Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel17Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel17Min), PlayerPrefs.GetInt(gameEnum.bestLevel17Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 18)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel18Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel18Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel18Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel18Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel18Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel18Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel18Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel18Min), PlayerPrefs.GetInt(gameEnum.bestLevel18Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 19)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel19Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel19Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel19Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel19Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel19Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel19Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel19Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel19Min), PlayerPrefs.GetInt(gameEnum.bestLevel19Sec));
        }
        else if (JControlledCar.CurrentLevelNew == 20)
        {
            if (newsmoothfollow.displayMinutes == PlayerPrefs.GetInt(gameEnum.bestLevel20Min) && newsmoothfollow.displaySeconds <= PlayerPrefs.GetInt(gameEnum.bestLevel20Sec))
            {
                PlayerPrefs.SetInt(gameEnum.bestLevel20Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel20Sec, newsmoothfollow.displaySeconds);
                print("new minutes and seconds record");
            }
            if (newsmoothfollow.displayMinutes < PlayerPrefs.GetInt(gameEnum.bestLevel20Min))
            {
                print("new minutes record");
                PlayerPrefs.SetInt(gameEnum.bestLevel20Min, newsmoothfollow.displayMinutes);
                PlayerPrefs.SetInt(gameEnum.bestLevel20Sec, newsmoothfollow.displaySeconds);
            }
            yourTime.text = string.Format("{0:00}:{1:00}", newsmoothfollow.displayMinutes, newsmoothfollow.displaySeconds);
            bestTime.text = string.Format("{0:00}:{1:00}", PlayerPrefs.GetInt(gameEnum.bestLevel20Min), PlayerPrefs.GetInt(gameEnum.bestLevel20Sec));
        }
    }
    /// <summary>
    /// Sorts the run's time into three bands by its absolute seconds and sets one star flag plus
    /// levelscore. Example: 120 s gives 5000, 200 s gives 3000, 300 s gives 1000.
    /// </summary>
    void showRating()
    {

        _totalSecs = System.Math.Abs(JControlledCar.timeseconds);
        // The upper bands use strict comparisons, so exactly 150 s and exactly 250 s both fall to
        // the last branch and get 1000.
        if (_totalSecs < 150)
        {
            draw3Stars = true;
            levelscore = 5000;
        }
        else if (_totalSecs > 150 && _totalSecs < 250)
        {
            draw2Stars = true;
            levelscore = 3000;
        }
        else
        {
            // Reached for 150 s exactly and for anything from 250 s up; this branch sets the
            // one-star flag.
            print("GREAT.....SHOW 5 STARS");
            levelscore = 1000;
            draw1Stars = true;
        }
    }
    /// <summary>
    /// Writes defaults only for keys that are missing, so stored bests are never overwritten. The
    /// 100-minute default lets any first finish under 100 minutes pass the minutes-less-than check
    /// in storeBestTime. Each key is checked on its own, so their order has no effect.
    /// </summary>
    void settingBestTimePrefs()
    {
        // Minutes default to 100 for each of levels 1 to 20.
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel1Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel1Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel2Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel2Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel3Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel3Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel4Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel4Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel5Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel5Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel6Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel6Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel7Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel7Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel8Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel8Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel9Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel9Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel12Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel12Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel10Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel10Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel11Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel11Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel13Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel13Min, 100);

        if (!PlayerPrefs.HasKey(gameEnum.bestLevel14Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel14Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel15Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel15Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel16Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel16Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel17Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel17Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel18Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel18Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel19Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel19Min, 100);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel20Min))
            PlayerPrefs.SetInt(gameEnum.bestLevel20Min, 100);

        // Seconds default to 600 for each of levels 1 to 20. The equal-minutes check then also
        // accepts a first run of exactly 100 minutes, since any seconds value shown as a clock
        // part is below 600.
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel1Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel1Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel2Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel2Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel3Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel3Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel4Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel4Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel5Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel5Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel6Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel6Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel7Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel7Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel8Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel8Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel9Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel9Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel10Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel10Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel11Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel11Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel12Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel12Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel13Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel13Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel14Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel14Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel15Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel15Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel16Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel16Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel17Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel17Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel18Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel18Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel19Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel19Sec, 600);
        if (!PlayerPrefs.HasKey(gameEnum.bestLevel20Sec))
            PlayerPrefs.SetInt(gameEnum.bestLevel20Sec, 600);
    }
}
