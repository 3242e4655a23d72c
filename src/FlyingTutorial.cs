/*
 * Runs a two-step controls tutorial while game time is paused. A looping pitch (X-axis) rocking
 * tween plays on the controls object first; the first SetTutorial call swaps in the second text
 * and a looping yaw (Y-axis) swing. The next call hides the parent and restores normal time. Every
 * tween uses SetUpdate(true), so it plays on unscaled time even though timeScale is 0.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FlyingTutorial : MonoBehaviour
{
	private bool isDone;
	private int count;
	public GameObject parent;
	public GameObject controls;
	public Text tutorialText;
	public string tutOne;
	public string tutTwo;

	public void Start ()
	{
		ShowFirstAnimation();
		tutorialText.text = tutOne;
	}

	public void OnDisable(){
		// Restores normal time if the object is disabled partway through the tutorial, so the game
		// is not left frozen.
		Time.timeScale = 1;
	}

	public void ShowFirstAnimation(){
		Time.timeScale = 0;
		// SetUpdate(true) makes the tween ignore Time.timeScale; without it the rotation would
		// never advance while time is paused here.
		controls.transform.DORotate (new Vector3(20f,0f,0f),1).OnComplete(()=>{FrontBack();}).SetUpdate(true);
	}
		
	void FrontBack(){
		Time.timeScale = 0f;
		// isDone ends the recursion: once it is set, the loop stops scheduling another rock and
		// the controls snap straight to a 20 degree pitch.
		if (!isDone) {
			controls.transform.DORotate (new Vector3 (-20f, 0f, 0), 1.5f).OnComplete (() => {
				controls.transform.DORotate (new Vector3 (20f, 0f, 0), 1.5f).OnComplete (() => {
					FrontBack ();
				}).SetUpdate (true);
			}).SetUpdate (true);
		} else {
			controls.transform.DORotate (new Vector3 (20f, 0f, 0), 0).SetUpdate (true);
		}
	}

	public void KillAnimations(){
		DOTween.Kill (this.transform);
		DOTween.Kill (controls.transform);
	}

	public void SetTutorial(){
		// The first call (count 0) switches to step two; every later call removes the tutorial.
		if (count == 0) {
			isDone = true;
			tutorialText.text = tutTwo;
			KillAnimations ();
			ShowSecondAnimation ();
		} else {
			RemoveTutorial ();
		}
		count++;
	}

	public void ShowSecondAnimation(){
		isDone = true;
		controls.transform.DORotate (new Vector3(0f,20f,0f),1).OnComplete(()=>{SecondAnim();}).SetUpdate(true);
	}

	void SecondAnim(){
		controls.transform.DORotate (new Vector3 (0f, -40f, 0f), 1.5f).OnComplete (() => {
			controls.transform.DORotate (new Vector3 (0f, 20f, 0), 1.5f).OnComplete (() => {
				SecondAnim ();
			}).SetUpdate(true);
		}).SetUpdate(true);
	}

	public void RemoveTutorial(){
		KillAnimations ();
		isDone = false;
		parent.SetActive (false);
		Time.timeScale = 1;
	}

}
