/*
 * Keeps a shadow under its parent object. Each frame it casts a ray downward from the parent's
 * position, ignoring one layer. If the ray hits a Floor or Roof surface, it moves the ChildShade
 * quad onto the hit point. It stretches its own scale to follow the parent's tilt. It then shrinks
 * and fades the shade the farther the surface is. On a miss, or on any other surface, it hides the
 * shade. The showShadow flag ensures the renderer is disabled only once per hide.
 */
using System;
using UnityEngine;

[Serializable]
public class ShadowSpawner : MonoBehaviour
{
    public float xScale = 1;
    public float zScale = 1;
    public bool InvertX;
    public bool InvertZ;
    public float ShadowDistance = 3;
    public float ShadowFadeDis = 1;
    private Vector3 StartOrientation;
    private Vector3 ShadowStretch = new Vector3(0, 0, 0);
    private float zAnglePercentage;
    private float xAnglePercentage;
    public bool ShowDebugAxis;
    public bool IgnoreAngles;
    private bool showShadow;
    public GameObject ChildShade;
    public bool IsPlank;
    public bool IsMenuItem;
    public bool IsCow;
    private int LayerToHit;
    private RaycastHit ShadowPlacement;
    private float zAngle;
    private float xAngle;
    private Ray Norm;
    private float ShadowFadePct;
    private BoxCollider ParentColl;
    private Vector3 ParentPos = Vector3.zero;
    public bool CharMenu;
    public virtual void Start()
    {
        // Outside the character menu the object deactivates itself at once, so LateUpdate does not
        // run until something reactivates it.
        if (!CharMenu) gameObject.SetActive(false);
        LayerToHit = 8192;
        // 8192 is bit 13, so the inverted mask lets the raycast hit every layer except layer 13.
        LayerToHit = ~LayerToHit;
        // Requires a BoxCollider on the parent; its bounds are read only for planks, where a
        // missing collider would throw.
        ParentColl = transform.parent.GetComponent<BoxCollider>();
    }
    public virtual void LateUpdate()
    {
        ParentPos = transform.parent.localPosition;
        // Vector3.Angle gives 0 to 180 degrees, and 90 when the two axes are perpendicular; the
        // branches below fold values above 90 back into 0 to 90.
        zAngle = Vector3.Angle(-transform.up, transform.parent.forward);
        xAngle = Vector3.Angle(-transform.up, transform.parent.right);
        Quaternion tempr = gameObject.transform.rotation;
        // Keeps only the parent's yaw, so this object stays level and its down axis points
        // straight down.
        tempr.eulerAngles = new Vector3(0, gameObject.transform.parent.eulerAngles.y, 0);
        gameObject.transform.rotation = tempr;
        // Planks start the ray a quarter of the collider's height below centre rather than at the
        // pivot.
        if (IsPlank) Norm = new Ray(transform.position + transform.up * -(ParentColl.bounds.size.y / 4), -transform.up); else Norm = new Ray(transform.position, -transform.up);
        if (ShowDebugAxis)
        {
            Debug.DrawRay(Norm.origin, Norm.direction * ShadowDistance, Color.green);
            Debug.DrawRay(gameObject.transform.position, gameObject.transform.parent.forward * ShadowDistance, Color.blue);
            Debug.DrawRay(gameObject.transform.position, gameObject.transform.parent.right * ShadowDistance, Color.red);
        }
        // Non-menu objects cast only while above y = -10, while menu items cast at any height.
        if (IsMenuItem == false && (!(gameObject.transform.position.y <= -10) && Physics.Raycast(Norm, out ShadowPlacement, ShadowDistance, LayerToHit)) || (IsMenuItem == true && Physics.Raycast(Norm, out ShadowPlacement, ShadowDistance, LayerToHit)))
        {
            showShadow = true;
            if (ShadowPlacement.collider.tag.Equals("Floor") || ShadowPlacement.collider.tag.Equals("Roof"))
            {
                ChildShade.transform.position = ShadowPlacement.point;
                Vector3 tempHolder = ChildShade.transform.position;
                // Lifts the shade 0.05 units so it sits just above the surface instead of in the
                // same plane.
                tempHolder.y += 0.05f;
                ChildShade.transform.position = tempHolder;
                ChildShade.renderer.enabled = true;
                if (!IgnoreAngles)
                {
                    if (!(zAngle > 90))
                    {
                        // For example, zAngle 45 gives 50%, and with zScale 2 the stretch is 0.5,
                        // so the local z scale becomes 1.5; at 90 degrees it reaches zScale
                        // itself.
                        zAnglePercentage = zAngle / 90 * 100;
                        // Inverting flips the percentage, so 0% becomes 100% and 100% becomes 0%.
                        if (InvertZ) zAnglePercentage = (zAnglePercentage - 100) * (-1);
                        ShadowStretch.z = ((zScale - 1) / 100) * zAnglePercentage;
                        Vector3 temp = gameObject.transform.localScale;
                        temp.z = ShadowStretch.z + 1;
                        gameObject.transform.localScale = temp;
                    }
                    if (!(zAngle <= 90))
                    {
                        // Mirrors the angle about 90, so 135 is treated like 45 and gives 50%.
                        zAnglePercentage = ((zAngle - 180) * (-1)) / 90 * 100;
                        if (InvertZ) zAnglePercentage = (zAnglePercentage - 100) * (-1);
                        ShadowStretch.z = ((zScale - 1) / 100) * zAnglePercentage;
                        Vector3 temp = gameObject.transform.localScale;
                        temp.z = ShadowStretch.z + 1;
                        gameObject.transform.localScale = temp;
                    }
                    if (!(xAngle > 90))
                    {
                        xAnglePercentage = xAngle / 90 * 100;
                        if (InvertX) xAnglePercentage = (xAnglePercentage - 100) * (-1);
                        ShadowStretch.x = ((xScale - 1) / 100) * xAnglePercentage;
                        Vector3 temp = gameObject.transform.localScale;
                        temp.x = ShadowStretch.x + 1;
                        gameObject.transform.localScale = temp;
                    }
                    if (!(xAngle <= 90))
                    {
                        xAnglePercentage = ((xAngle - 180) * (-1)) / 90 * 100;
                        if (InvertX) xAnglePercentage = (xAnglePercentage - 100) * (-1);
                        ShadowStretch.x = ((xScale - 1) / 100) * xAnglePercentage;
                        Vector3 temp = gameObject.transform.localScale;
                        temp.x = ShadowStretch.x + 1;
                        gameObject.transform.localScale = temp;
                    }
                }
                else
                {
                    // With angles ignored, the scale is set straight to xScale and zScale every
                    // frame.
                    Vector3 temp = gameObject.transform.localScale;
                    temp.x = xScale;
                    gameObject.transform.localScale = temp;
                    temp = gameObject.transform.localScale;
                    temp.z = zScale;
                    gameObject.transform.localScale = temp;
                }
                // Inside ShadowFadeDis the shade keeps whatever size and alpha it last had. For
                // example, with ShadowDistance 3, ShadowFadeDis 1 and a hit at 2, the value is
                // 50%, then 0.5, giving a shade scale of 0.1 and alpha 0.5.
                if (!(ShadowPlacement.distance <= ShadowFadeDis))
                {
                    ShadowFadePct = ((ShadowPlacement.distance - ShadowFadeDis) / (ShadowDistance - ShadowFadeDis)) * 100;
                    ShadowFadePct = (100 - ShadowFadePct) / 100;
                    ChildShade.transform.localScale = new Vector3(ShadowFadePct, ShadowFadePct, ShadowFadePct) / 5;
                    Color tempColor = ChildShade.renderer.material.color;
                    tempColor.a = ShadowFadePct;
                    ChildShade.renderer.material.color = tempColor;
                }
            }
            else
            {
                // A hit on any other tag hides the shade, just as a miss does.
                if (showShadow)
                {
                    showShadow = false;
                    ChildShade.renderer.enabled = false;
                }
            }
        }
        else
        {
            if (showShadow)
            {
                showShadow = false;
                // Only the miss path checks for a missing ChildShade; the hit paths use it
                // unchecked.
                if (ChildShade == null)
                {
                    Debug.Log("I HAVE NO SHADOW");
                }
                else
                {
                    ChildShade.renderer.enabled = false;
                }
            }
        }
    }
}
