using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The mission time left, counted down each frame to 0 and shown as minutes and seconds.
/// </summary>
public class TimerUI : MonoBehaviour
{
	public float time;
	public Text text;

	void Update()
	{
		time = Mathf.Max(time - Time.deltaTime, 0);
		text.text = string.Format("{0}:{1:00}", (int)time / 60, (int)time % 60);
	}
}
