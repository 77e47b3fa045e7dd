/*
 * Animates a menu background every frame. Update runs four small steps that nudge, rotate or show
 * objects according to two direction flags. Two self-rescheduling Invoke loops flip those flags:
 * one every 5 seconds for the drift and rotation, and one every half second for the blinking
 * point.
 */
using UnityEngine;

public class NumbersBgAnim : MonoBehaviour {
	public GameObject NumbersBg,TextPatch,Point,icon1,icon2;
	bool MoveRight=true;
	bool MoveRightPoint=true;

	// Use this for initialization
	void Start () 
	{
		// The first flips come after 5 s and 1 s. Each handler then reschedules itself, so the
		// loops keep running while the component is alive.
		Invoke ("MoveDirection", 5);
		Invoke ("MovePointDirection", 1);

	}
	
	// Update is called once per frame
	void Update () {
		NumbersBgMove ();
		TextPatchMove ();
		MovePoint ();
		Rotateicon ();
	}
	void MoveDirection()
	{
		if(MoveRight)
		{
			MoveRight=false;
		}
		else
		{
			MoveRight=true;
		}
		Invoke ("MoveDirection", 5);
	}
	void MovePointDirection()
	{
		if(MoveRightPoint)
		{
			MoveRightPoint=false;
		}
		else
		{
			MoveRightPoint=true;
		}
		Invoke ("MovePointDirection", 0.5f);
	}
	
	void NumbersBgMove()
	{
		if(MoveRight)
		{
			iTween.MoveBy(NumbersBg,iTween.Hash("x", 20 ,"easetype", iTween.EaseType.linear));
		}
		else
		{
			iTween.MoveBy(NumbersBg,iTween.Hash("x", -20 ,"easetype", iTween.EaseType.linear));

		}
	}
	void TextPatchMove()
	{
		if(MoveRight)
		{
			// TextPatch moves opposite to the background's phase: down while the background moves
			// right, up while it moves left.
			iTween.MoveBy(TextPatch,iTween.Hash("y", -5 ,"easetype", iTween.EaseType.linear));

		}
		else
		{
			iTween.MoveBy(TextPatch,iTween.Hash("y", 5 ,"easetype", iTween.EaseType.linear));

		}
	}
	void MovePoint()
	{
		if(MoveRightPoint)
		{
			// The point is hidden while the flag is true, so it blinks every half second.
			Point.SetActive(false);
		}
		else
		{
			Point.SetActive(true);
		}
	}

	void Rotateicon()
	{
		if(MoveRight)
		{
			// The two icons swap the 0.2 and -0.3 amounts when the flag flips.
			iTween.RotateBy(icon1,iTween.Hash("y", .2,"easetype", iTween.EaseType.linear));
			iTween.RotateBy(icon2,iTween.Hash("y", -.3,"easetype", iTween.EaseType.linear));
		}
		else
		{
			iTween.RotateBy(icon1,iTween.Hash("y", -.3,"easetype", iTween.EaseType.linear));
			iTween.RotateBy(icon2,iTween.Hash("y", .2,"easetype", iTween.EaseType.linear));

		}
	}
}
