using UnityEngine;

/// <summary>
/// A passenger. Setting changeState passes walk on to the Animator's "walk" parameter once.
/// </summary>
public class CharacterAnimator : MonoBehaviour
{
	public bool walk;
	public bool changeState;

	void Update ()
	{
		if (changeState) {
			GetComponent<Animator> ().SetBool ("walk", walk);
			changeState = false;
		}
	}
}
