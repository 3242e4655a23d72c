/*
 * Keeps a UI slider and the current airplane's input throttle in step, and hides the tutorial
 * arrows once the player moves the slider.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent( typeof( Slider ) )]
public class ThrottleSlider : MonoBehaviour
{
    protected Slider slider;

    public GameObject TutorialArrows;

    public void Awake()
    {
        slider = GetComponent<Slider>();
        slider.onValueChanged.AddListener( OnValueChanged );
        TutorialArrows.SetActive( true );
    }

    public void OnEnable()
    {
        if(GameManager.instance.currentAirplane == null)
        {
            return;
        }
        // Assigning a different value fires OnValueChanged, which writes the same throttle back
        // and hides the arrows; the zero check below shows them again.
        slider.value = GameManager.instance.currentAirplane._inputThrottle;
        if(GameManager.instance.currentAirplane._inputThrottle == 0)
        {
            TutorialArrows.SetActive( true );
        }
    }

    public void OnValueChanged( float value)
    {
        if ( GameManager.instance.currentAirplane == null )
        {
            return;
        }

        GameManager.instance.currentAirplane._inputThrottle = value;
        TutorialArrows.SetActive( false );
    }
}
