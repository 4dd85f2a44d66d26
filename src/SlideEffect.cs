/*
 * Rotates its GameObject about a named axis after a half-second wait, then removes itself. The
 * static isSlideEffectDone is cleared when the coroutine starts and set again by rotateDone, which
 * iTween calls when the rotation ends.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {
	private float angle;
	private float time;
	private float speed;
	private string axis;
	
	/// <summary>
	/// Static, so every SlideEffect shares this one flag; it starts true so nothing reads as busy
	/// before a slide begins.
	/// </summary>
	public static bool isSlideEffectDone = true;
	public SlideEffect(float angle, float  time, float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	// Use this for initialization
	void Start()
	{
	}

	IEnumerator slideEffect(float angle, float time, float speed, string axis)
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(this.gameObject, iTween.Hash(axis, angle, "time", time, "speed", speed, "onComplete", "rotateDone", "onCompleteTarget", this.gameObject));
		yield return new WaitForSeconds(time);
		// Removes only this component; the GameObject and its final rotation stay.
		Destroy(this.gameObject.GetComponent<SlideEffect>());
	}
	/// <summary>
	/// The rotation's oncomplete callback marks the slide finished.
	/// </summary>
	public void rotateDone()
	{
		isSlideEffectDone = true;
	}

	~SlideEffect()
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
