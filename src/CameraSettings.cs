/*
 * Holds per-view camera presets and pushes the selected one onto the CarCameras component of the
 * main camera. SetCamera picks the preset by currentCamera and chooses a target according to
 * inReverse. It then copies distance, height, angles and damping across. Callers change
 * currentCamera or inReverse and then call SetCamera.
 */
using UnityEngine;

public class CameraSettings : MonoBehaviour
{
    public enum CamPos
    {
        Back,
        Front,
        Top,
    }

    [System.Serializable]
    public class CameraInfo
    {
        public CamPos camType;
        public Transform target;
        public Transform InReverseTarget;
        public CarCameras.Cameras cameraType;
        public float YawAngle;
        public float distance = 4;
        public float height = 2;
        public float pitchAngle = -80f / 60f;
        public float rotationDaming = 3;
        public float heightDaming = 100;
    }

    public CameraInfo[] cameraSettings;
    public int currentCamera;

    public bool inReverse { get; set; }

    /// <summary>
    /// Indexes cameraSettings directly, so currentCamera must lie in 0 to Length - 1 or the read
    /// throws.
    /// </summary>
    public CameraInfo currentCameraSettings
    {
        get
        {
            return this.cameraSettings[ currentCamera ];
        }
    }

    private CamPos currentCamType;

    private CarCameras carCameras;


    public void SetCamera()
    {
        // The lookup repeats on each call until a CarCameras is found; until then SetCamera
        // changes nothing.
        if ( carCameras == null )
        {
            carCameras = Camera.main.GetComponent<CarCameras>();
        }

        if ( carCameras != null )
        {
            if(inReverse)
            {
                if ( currentCameraSettings.InReverseTarget != null )
                {
                    carCameras.target = currentCameraSettings.InReverseTarget;
                }
                else
                {
                    // With no dedicated reverse target, the normal target is yawed 180 degrees
                    // locally so it faces backwards; the forward branch resets it to zero.
                    currentCameraSettings.target.localEulerAngles = new Vector3( 0, 180, 0 );
                    carCameras.target = currentCameraSettings.target;
                }
            }
            else
            {
                currentCameraSettings.target.localEulerAngles = new Vector3( 0, 0, 0 );
                carCameras.target = currentCameraSettings.target;
            }
           

            carCameras.mycamera = currentCameraSettings.cameraType;
            carCameras.distance = currentCameraSettings.distance;
            carCameras.height = currentCameraSettings.height;
            carCameras.yawAngle = currentCameraSettings.YawAngle;
            carCameras.pitchAngle = currentCameraSettings.pitchAngle;
            carCameras.rotationDamping = currentCameraSettings.rotationDaming;
            carCameras.heightDamping = currentCameraSettings.heightDaming;
        }
    }

}
