/*
 * A trigger that, when a car-tagged collider enters, leaves at most one of three mirror reflection
 * components enabled. FloorToActivate selects the floor: 1, 2 or 3 enables that floor and disables
 * the other two, and 0 disables all three. Start checks the setup first.
 */
using UnityEngine;

public class FloorActivator : MonoBehaviour
{
    public MirrorReflectionCustom floorOne;

    public  MirrorReflectionCustom floorTwo;

    public  MirrorReflectionCustom floorThree;

    public int FloorToActivate;

	// Use this for initialization
	void Start ()
    {
        // A missing floor reference turns the component off, and OnTriggerEnter then skips its
        // work.
        if( floorOne == null || floorTwo == null || floorThree == null)
        {
            Debug.LogError("Render Target Desactivator not setted up proprely, HUGE performance problem fix FloorActivator.cs on Floor_X_Triger");
            this.enabled = false;
            return;
        }
        // An out-of-range number only logs; entering the trigger then falls to the default case,
        // which disables all three floors.
        if(FloorToActivate < 0 || FloorToActivate > 3)
        {
            Debug.LogError("invalid floor number on FloorActivator.cs on Floor_X_Triger");
            return;
        }
	}
	
    /// <summary>
    /// Disabling the component does not stop trigger messages, so this checks that Start has not
    /// turned the component off.
    /// </summary>
    private void OnTriggerEnter(Collider collision)
    {
        if(this.enabled && collision.tag == "Car")
        {
            // Each case disables the other floors before enabling its own, so FloorToActivate 2,
            // for example, leaves only floorTwo on.
            switch (FloorToActivate)
            {
                case 0:
                    floorOne.enabled = false;
                    floorTwo.enabled = false;
                    floorThree.enabled = false;
                    break;
                case 1:
                    floorTwo.enabled = false;
                    floorThree.enabled = false;
                    floorOne.enabled = true;
                    break;
                case 2:
                    floorOne.enabled = false;
                    floorThree.enabled = false;
                    floorTwo.enabled = true;
                    break;
                case 3:
                    floorOne.enabled = false;
                    floorTwo.enabled = false;
                    floorThree.enabled = true;
                    break;
                default:
                    floorOne.enabled = false;
                    floorTwo.enabled = false;
                    floorThree.enabled = false;
                    break;
            }
        }
    }
}
