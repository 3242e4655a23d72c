/*
 * Hides the listed mesh renderers while a car-tagged collider is inside the trigger and shows them
 * again when it leaves.
 */
using UnityEngine;

public class FloorDesactivator : MonoBehaviour
{
    public MeshRenderer[] objectsToDisable;

	void Start ()
    {
        // An empty list turns the component off; the loops below would do nothing for it anyway.
        if(objectsToDisable.Length <1)
        {
            Debug.Log("Floor desactivator optimisation is not setted up proprely");
            this.enabled = false;
        }
	}


    private void OnTriggerEnter(Collider collision)
    {
        if(collision.tag == "Car")
        {
            for (int i = 0; i < objectsToDisable.Length; i++)
            {
                objectsToDisable[i].enabled = false;
            }
        }
     
    }

    private void OnTriggerExit(Collider collision)
    {
        if (collision.tag == "Car")
        {
            for (int i = 0; i < objectsToDisable.Length; i++)
            {
                objectsToDisable[i].enabled = true;
            }
        }
     
    }
}
