/*
 * Holds inspector-set animator groups and static per-index count tables, and publishes the scene's
 * instance through a static field in Start.
 */
using UnityEngine;

public class LevelCharController : MonoBehaviour 
{
	public static LevelCharController mee;
	public Animator[] CharacterAnimU1;
	public Animator[] CharacterAnimU2;
	public Animator[] CharacterAnimU3;
	public Animator[] CharacterAnimU4;
	public Animator[] CharacterAnimD1;
	public Animator[] CharacterAnimD2;
	public Animator[] CharacterAnimD3;
	public Animator[] CharacterAnimD4;
	
	/// <summary>
	/// Static, so these tables are shared by every instance and readable before Start runs; both
	/// have five entries.
	/// </summary>
	public static int[] numberOfPersonsIntoBus = new int[] {3,2,1,0,2};
	public static int[] numberOfPersonsOutBus = new int[] {1,2,2,2,0};
	
	/// <summary>
	/// The trailing comma is legal C#; the array has twenty entries.
	/// </summary>
	public static int[] NumberOfBusStops = new int[] {2,3,4,4,4,2,3,4,4,4,3,3,3,2,4,3,3,4,3,3,};

	void Start () 
	{
		mee = this;
	}

	void Update () 
	{
	}
}
