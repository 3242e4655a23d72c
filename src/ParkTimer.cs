/*
 * Parking countdown shown on a UI Image. StartTimer runs a coroutine that steps through
 * timeSprites every delay seconds with a tick sound. It then shows the last sprite, fades it out
 * and enlarges the object before deactivating it, and fires onComplete. StopTimer or WrongParking
 * cancels the coroutine and tweens and restores the scale.
 */
using UnityEngine;
using System.Collections;
using System;
using DG.Tweening;
using UnityEngine.UI;
using WelbeVel;

public class ParkTimer : MonoBehaviour
{
	public float delay = 1f;
	public Action onComplete;
	public Sprite[] timeSprites;
	public Sprite wrongParking;
	public AudioClip tickSound;
	public AudioClip completeSound;
	public bool isCounting { get; private set; }

	private Image image;
	private Vector3 oldScale;
	private int time;
	private Tween[] tweens = new Tween[2];
	private Coroutine countDown;

	void Awake()
	{
		oldScale = transform.localScale;
		image = GetComponent<Image>();
	}

	public void StartTimer()
	{
		// Keeps a second StartTimer call from starting a parallel countdown.
		if (!isCounting) {
			countDown = StartCoroutine(CountDown());
			// Restores the alpha that an earlier fade left at 0.
			image.color = Color.white;
			isCounting = true;
		}
	}

	public void WrongParking()
	{
		if (wrongParking != null) {
			image.sprite = wrongParking;
		}
		image.color = Color.white;
		StopTimer();
	}

	public void StopTimer()
	{
		isCounting = false;
		time = 0;
		transform.localScale = oldScale;
		if (countDown != null) {
			StopCoroutine (countDown);
			countDown = null;
		}
		foreach (Tween twe in tweens) {
			if (twe != null) {
				twe.Kill();
			}
		}
	}

	void OnDisable()
	{
		StopTimer();
	}

	IEnumerator CountDown()
	{
		// With 4 sprites and a delay of 1, sprites 0 to 2 each show for a second with three ticks
		// in all, and sprite 3 appears after about 3 seconds.
		while (time < (timeSprites.Length - 1)) {
			image.sprite = timeSprites[time];
			yield return new WaitForSeconds(delay);
			AudioManager.instance.PlayOneShot(tickSound, 1, AudioManager.AudioType.FX);
			time++;
		}
		time = 0;
		image.sprite = timeSprites[timeSprites.Length - 1];
		tweens[0] = image.DOFade(0,.5f);
		// Deactivating the GameObject triggers OnDisable and so StopTimer, which puts the scale
		// back for the next run.
		tweens[1] = transform.DOScale(1.5f,.5f).OnComplete(()=>{gameObject.SetActive(false);});
		isCounting = false;
		AudioManager.instance.PlayOneShot(completeSound, 1, AudioManager.AudioType.FX);

		if (onComplete != null) {
			onComplete();
		}
	}
}
