/*
 * Computes a button scale factor into shared static fields: buttoncalculations runs the four steps
 * in order, because each step reads values the previous ones stored, and it leaves the result in
 * zval.
 */
using UnityEngine;

public class guiControl : MonoBehaviour {

	public static float zval;

	// Button scale calculations
	public static float  xval; 
	public static float xdashval;
	public static float ydashval;

	     public static float buttonwidth;
	     public static float buttonheight; 
	     public static float pageres;
	     public static float minscreen;
	
	// x value
	 public static void xfun(float buttonwidth, float buttonheight){
		// A zero buttonheight gives infinity or NaN here, which carries on into zval.
		xval = buttonwidth/buttonheight;
	}
	// x` value
	 public static void xdashfun(float buttonwidth, float pageres, float minscreen){
		xdashval = buttonwidth*minscreen/pageres;
	} 
	// y` value
	 public static void ydashfun(float minscreen, float xdashval){
		ydashval = minscreen/xdashval;
	}
	//z value
	 public static void zfun(){
		zval = xval*ydashval;
	}
	
	/// <summary>
	/// The result reduces to pageres/buttonheight: width 200, height 50, pageres 1000 and minscreen
	/// 500 give xval 4, xdashval 100, ydashval 5 and zval 20.
	/// </summary>
	public static void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen){
		
		xfun( buttonwidth,  buttonheight);
    	xdashfun( buttonwidth,  pageres,  minscreen);
		ydashfun( minscreen,  xdashval);
		zfun();
	}
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
