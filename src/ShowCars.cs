/*
 * Shows one car at a time at this object's position, switching to the next every ten seconds and
 * wrapping around, while the camera spins.
 */
using UnityEngine;

public class ShowCars : MonoBehaviour
{
    public Transform[] myCars;

    private int mySelectedCar;

    public Transform myCamera;

    /// <summary>
    /// An absolute Time.time deadline, not a duration; Start replaces the 5.
    /// </summary>
    private float myTimer = 5f;

    private void Start()
    {
        this.HideCars();
        this.myCars[this.mySelectedCar].gameObject.SetActive(true);
        this.myTimer = Time.time + 10f;
    }

    private void Update()
    {
        if (Time.time > this.myTimer)
        {
            this.myCars[this.mySelectedCar].gameObject.SetActive(false);
            this.mySelectedCar++;
            // Wraps around: with three cars the index runs 0, 1, 2, 0.
            if (this.mySelectedCar >= this.myCars.Length)
            {
                this.mySelectedCar = 0;
            }
            this.myCars[this.mySelectedCar].gameObject.SetActive(true);
            this.myTimer = Time.time + 10f;
        }
        // Turns 20 degrees per second about the camera's local Y axis.
        this.myCamera.Rotate(0f, Time.deltaTime * 20f, 0f);
    }

    private void HideCars()
    {
        for (int i = 0; i < this.myCars.Length; i++)
        {
            Transform car = this.myCars[i];
            car.position = this.transform.position;
            car.gameObject.SetActive(false);
        }
    }
}
