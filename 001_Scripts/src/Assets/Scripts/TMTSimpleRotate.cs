/*
 * Rotates the object each frame by the axis values times speed, in degrees per second. In step
 * mode it instead jumps degreesPerStep per axis unit once every stepTime seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class TMTSimpleRotate : MonoBehaviour
{
    public int xAxis;
    public int yAxis;
    public int zAxis;
    public float speed = 1;
    public bool stepRotate;
    public float stepTime = 1;
    public int degreesPerStep = 30;
    private float timer = 0;
    public virtual void Update()
    {
        if (!stepRotate)
        {
            transform.Rotate(new Vector3(xAxis, yAxis, zAxis) * Time.deltaTime * speed);
        }
        else if (timer >= stepTime)
        {
            Step();
            // The timer resets to zero, not by subtracting stepTime, so any overshoot is dropped,
            // and no time is added on the frame a step happens.
            timer = 0;
        }
        else
        {
            timer += Time.deltaTime;
        }
    }
    public virtual void Step()
    {
        transform.Rotate(new Vector3(xAxis * degreesPerStep, yAxis * degreesPerStep, zAxis * degreesPerStep));
    }
}
