// Stand-in for the spline-walk script (SplineController): a small working replacement. FollowSpline
// walks its object through the points of its path (the children of Path, in order) over Duration
// seconds of scaled time, in straight steps, ending on the last point.
using UnityEngine;

public class SplineController : MonoBehaviour
{
	public GameObject Path;
	public float Duration = 3;
	float walked = -1;

	public void FollowSpline ()
	{
		walked = 0;
	}

	void Update ()
	{
		if (walked < 0)
			return;
		int legs = Path.transform.childCount - 1;
		walked += Time.deltaTime;
		float along = Mathf.Clamp (walked / Duration, 0, 1) * legs;
		int leg = (int)along < legs ? (int)along : legs - 1;
		transform.position = Vector3.Lerp (Path.transform.GetChild (leg).position, Path.transform.GetChild (leg + 1).position, along - leg);
		if (walked >= Duration)
			walked = -1;
	}
}
