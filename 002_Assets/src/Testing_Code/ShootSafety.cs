/*
 * Pressing moves this object to z 1.9 and turns ShootRelease.SafetyOn on; releasing restores z 2.1
 * and turns it off.
 */
using UnityEngine;

public class ShootSafety : MonoBehaviour
{
    void OnPress(bool isDown)
    {
        if(isDown)
        {
            transform.localPosition = new Vector3(0.352f, 0.561f, 1.9f);
            ShootRelease.SafetyOn = true;
        }

        else if (isDown == false)
        {
            transform.localPosition = new Vector3(0.352f, 0.561f, 2.1f);
            ShootRelease.SafetyOn = false;
        }
        
    }
}
