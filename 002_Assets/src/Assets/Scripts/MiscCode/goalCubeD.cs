using System;
using UnityEngine;

/// <summary>
/// One block in a level. It records its transform when set, and CheckingBlocks compares against
/// that record to detect topples.
/// </summary>
public class goalCubeD : MonoBehaviour
{


    /// <summary>
    /// Stays -1 until SetWood (0) or SetMetal (1) runs.
    /// </summary>
    [HideInInspector]
    public int MatChosen = -1;
    public enum MaterialChoices
    {
        RandomMat,
        Wood,
        Metal,
    }
    public MaterialChoices ChooseMaterial;



    public void SetMetal() //Can make block weight a material based variable, metal x2 bullets, wood x3, and glass single hit.
    {
        isWood = false;
        MatChosen = 1;
        // A weight of 0 is replaced with 1, so the rigidbody mass is never set to zero.
        if (MetalWeight == 0)
            MetalWeight = 1;
        isMetal = true;
        rigidbody.mass = MetalWeight;
    }

    public void SetWood()
    {
        isMetal = false;
        MatChosen = 0;
        if (WoodWeight == 0)
            WoodWeight = 1;
        isWood = true;
        rigidbody.mass = WoodWeight;
    }

    public Vector3 startPos; //Starting Position without the level of the Level script offsetting it, local position so all pieces are accounted for, and also set the correct parents so when
    // the level goes up.
    public Vector3 startRot; //Self explanitory, used for checking block, wall block, and roof baser.
    public Vector3 StartSize; //Above explanation, just used to make sure all needed pieces are at their correct size.

    public Vector3 ParentPos;
    private float fallSpeed; //Self Explanitory - Used to slide a block after its start position is lowered.
    private float posX, posY, posZ; //Floats for start position for easier reading.
    [HideInInspector]
    private float curPosX, curPosY, curPosZ; //used to know if the x,y, z axis between the current and start positions are the same.
    [HideInInspector]
    private float curRot, curRX, curRY, curRZ; //used to check current to start raotation, so the block rotates back to starting position if its off its position.
    [HideInInspector]
    private float curPos; // used to keep the pieces from continuing to change while they are reaching the ground.
    public bool countDestroyed; //Used to check for three destroyed cubes.
    public bool counted; //used to check if you need to count destroyed cubes.

    private void OnCollisionEnter(Collision coll) //Used when a block hits or is hit by another block.
    {
        // && binds tighter than ||, so this is two cases, both before the level plays and only for
        // an unset block. One case is touching a non-Floor collider from another root. The other
        // is touching the Roof.
        if (!Placement.LevelPlaying && !coll.collider.tag.Equals("Floor") && coll.transform.root != transform.root && !BlockSet ||
            !Placement.LevelPlaying && coll.collider.tag.Equals("Roof") && !BlockSet) //If the level isnt playing, and this current block hits another block or the roof without being set, reset the level to try again.
        {
            Hit = true;
            Placement.FlaggedAsHit = true;
        }
        else if(HasShaken == false) //Shakes the camera once when a heavy block is hit hard enough.
        {
            // Shakes at most once per block, because HasShaken is never reset in this class. It
            // needs speed above 3, mass of 3 or more, a relative velocity of 3 or more, and a
            // non-Proj hit.
            if (rigidbody.velocity.magnitude > 3)
            {
               if (rigidbody.mass >= 3 && !coll.collider.tag.Equals("Proj")) //Shut off projectile collisions from auto shaking the camera as if the star fell.
               {
                  if (coll.relativeVelocity.magnitude >= 3)  { HasShaken = true; CameraControl.Shake = true; }
               }
                
            }
        }
    }

    [HideInInspector]
    public Material StartMat; //Material start for pieces, used into static game memory. being hit turns all of them to the dirty mat.
    [HideInInspector]
    public GameObject StackParent; //Parent made at runtime through Block Master for the roof and wall pieces. Used to have a baser to check start and current position for the starting level block.
    [HideInInspector]
    public Quaternion StartQuart; //used by setPlacement to reset the block when it hasnt successfully been set within the level.

    public bool isSpecial; //Used for checking baser and wall blocks out of the three.
    public bool Hit; // Same position as Placement, these both are checking for block collision and start again if block is hit before the level is set, if its already set these two statements dont matter.


    public bool BlockSet = false; //When block is set, turned true so block doesnt check collision or continue to change.
    /// <summary>
    /// This also records StartQuart, which CheckingBlocks uses for its tilt test. A block set
    /// through SetPlacement keeps its earlier StartQuart.
    /// </summary>
    public void BlockSetMethod() //started to use this instead of SetPlacement, beginning to just add everything into a new method then change it into a new set of method
    {
        BlockSet = true;
        // Requires the block to have a parent.
        ParentPos = transform.parent.transform.localPosition;   //Used to check for block adjustment while setting an individual block if its off.
        startPos = transform.localPosition;
        startRot = transform.localEulerAngles;
        StartQuart = transform.localRotation;
        StartSize = transform.localScale;
    }
    public void SetPlacement() //Was used by old delay method.
    {
        BlockSet = true;
        ParentPos = transform.parent.transform.localPosition;
        startPos = transform.localPosition;
        startRot = transform.localEulerAngles;
        StartSize = transform.localScale;
    }





    public float MetalWeight,
                 WoodWeight;

    
    private bool HasShaken = false; //used to stop shaking as soon as a camera already starts shaking.

    private float LastXRot, LastYRot, LastZRot;
    private float CurrentRotAmount;

    public bool isWood, isMetal, isWall; //Used to check for which block.
}
