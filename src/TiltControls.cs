/*
 * Turns the device accelerometer into two steering values in -1 to 1, read through HorizontalTurn
 * and VerticalTurn; Calibrate sets the neutral pitch.
 */
using UnityEngine;

public class TiltControls : MonoBehaviour
{
    const float _hardLimit = 60f;

    float _xSpeed;
    float _zySpeed;
    float _xAngle;
    float _zyAngle;

    Vector2 _offsetZY = new Vector2( -.5f, .5f );


    public float HorizontalTurn { get { return _xAngle; } } 
    public float VerticalTurn { get { return _zyAngle; } } 

    void FixedUpdate()
    {
        Vector3 dir = Input.acceleration;

        _xAngle = ProcessHorizontalTurn( dir.x );
        _xAngle = Mathf.Clamp( _xAngle, -_hardLimit, _hardLimit );
        _xAngle /= _hardLimit;

        _zyAngle = ProcessVerticalTurn( dir.z, dir.y );
        _zyAngle = Mathf.Clamp( _zyAngle, -_hardLimit, _hardLimit );
        _zyAngle /= _hardLimit;
    }

    /// <summary>
    /// Equals asin of x in degrees: x = 0.5 gives 90 - 60 = 30, which FixedUpdate scales to 0.5.
    /// </summary>
    float ProcessHorizontalTurn( float x )
    {
        x = Mathf.Clamp( x, -1, 1 );
        x = Mathf.Acos( x ) * Mathf.Rad2Deg;
        return 90 - x;
    }

    float ProcessVerticalTurn( float z, float y )
    {
        float angle = Vector2.Angle( _offsetZY, new Vector2( z, y ) );

        angle -= 90;

        return angle;
    }

    public void Calibrate()
    {
        Vector3 dir = Input.acceleration;

        // (y, -z) is perpendicular to the current (z, y) reading, so right after calibrating the
        // angle is 90 and the vertical turn is 0.
        _offsetZY = new Vector2( dir.y, -dir.z );
    }
}
