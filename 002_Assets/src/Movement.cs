/*
 * Drives aiming and firing from the vehicle. Update shows the requested crosshair and follows one
 * finger, the first touch to begin while none is tracked. It turns the camera pivots by that
 * finger's drag, and while FireWhileHoldingDown and ShootRelease.SafetyOn are set, it fires once
 * the hold reaches WaitBeforeShotDelay. Shoot spends a shot, picks a normal or power ball,
 * launches it and plays its sound. ResetStatics restores the round's shot count and touch
 * tracking.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
	public Camera MainCam;
	public GameObject CamX;
	public GameObject CamY;
	public GameObject Turret;
	public GameObject SpawnLock;
	public GameObject Ball;
	public GameObject PowerBall;
	public GameObject[] CrossHairs;
	public float ShotSpeed = 60f;
	public GUIMaster MasterMenu;

	public static int ShotsAvailable;
	public static int ShotsLeft;
	public static int ShotsUsed;
	public static bool CanShoot;
	public static bool AdWatched;
	public static bool CrossHairRepostion;
	public static int CurCrossHair;
	public static bool FireWhileHoldingDown;
	public static float WaitBeforeShotDelay;
	public static int TouchID = -1;
	public static bool newFinger = true;
	public static float Speed = 40f;
	public static float MovementAdjust = 1f;
	public static float MinY = -16f;
	public static float MaxY;
	public static float ControlYValue;
	public static float ControlZValue;
	public static Vector3 VecStartX;
	public static Vector3 VecStartY;
	public static GameObject CurrentPowerUpEffect;

	private float holdTimer;

	private void Update()
	{
		// A one-time request: only the crosshair at CurCrossHair stays active.
		if (CrossHairRepostion)
		{
			CrossHairRepostion = false;
			for (int i = 0; i < CrossHairs.Length; i++)
			{
				CrossHairs[i].SetActive(i == CurCrossHair);
			}
		}
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			// Only one finger is tracked; the others are ignored until it ends or is cancelled,
			// which frees newFinger again.
			if (newFinger && touch.phase == TouchPhase.Began)
			{
				TouchID = touch.fingerId;
				newFinger = false;
			}
			if (touch.fingerId != TouchID)
			{
				continue;
			}
			if (touch.phase == TouchPhase.Moved)
			{
				Aim(touch.deltaPosition);
			}
			else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				TouchID = -1;
				newFinger = true;
			}
		}
		if (FireWhileHoldingDown && ShootRelease.SafetyOn)
		{
			holdTimer += Time.deltaTime;
			if (holdTimer >= WaitBeforeShotDelay)
			{
				Shoot();
			}
		}
	}

	private void Aim(Vector2 delta)
	{
		// Degrees per pixel of drag: with Speed 40, sensitivity 1 and MovementAdjust 1, the factor
		// is 40 × 0.01 = 0.4.
		float turn = Speed * GUIMaster.CurrentSensitivity * MovementAdjust * 0.01f;
		Vector3 x = CamX.transform.localEulerAngles;
		x.y += delta.x * turn;
		CamX.transform.localEulerAngles = x;
		Vector3 y = CamY.transform.localEulerAngles;
		// localEulerAngles reports 0 to 360, so pitch above 180 becomes negative before clamping.
		// For example, 350 becomes -10 and stays; 330 becomes -30 and clamps to MinY -16.
		if (y.x > 180f)
		{
			y.x -= 360f;
		}
		y.x = Mathf.Clamp(y.x - delta.y * turn, MinY, MaxY);
		CamY.transform.localEulerAngles = y;
	}

	public void Shoot()
	{
		// Reset even when the shot is refused, so hold-to-fire waits a full delay again.
		holdTimer = 0f;
		if (!CanShoot || ShotsAvailable <= 0 || !Placement.LevelPlaying || CheckingBlocks.celebration)
		{
			return;
		}
		ShotsAvailable--;
		ShotsUsed++;
		GameMemory.GMShotsFired++;
		CheckingBlocks.ToppleCountThisShot = 0;
		// Using the last shot flags it for CheckingBlocks.
		if (ShotsAvailable <= 0)
		{
			CheckingBlocks.LastShotFired = true;
		}
		// A queued power shot becomes active only when none is already active.
		if (ProjActivation.NextPowerShotON && !ProjActivation.PowerShotON)
		{
			ProjActivation.PowerShotON = true;
			ProjActivation.NextPowerShotON = false;
		}
		bool power = ProjActivation.PowerShotON;
		// PowerShotON is cleared so that only this ball is powered; ShotON records whether it was.
		ProjActivation.PowerShotON = false;
		ProjActivation.ShotON = power;
		GameObject ball = (GameObject)Instantiate(power ? PowerBall : Ball, SpawnLock.transform.position, SpawnLock.transform.rotation);
		if (ball.rigidbody != null)
		{
			ball.rigidbody.velocity = SpawnLock.transform.forward * ShotSpeed;
		}
		MasterMenu.Shoot();
		if (power)
		{
			// The power effect stays visible only if another power shot is still queued.
			CurrentPowerUpEffect.SetActive(ProjActivation.NextPowerShotON);
			SoundMusic.PlayEffect(SoundMusic.EffectType.ShootPowerWagon);
		}
		else
		{
			SoundMusic.PlayEffect(SoundMusic.EffectType.ShootWagon);
		}
	}

	public static void ResetStatics()
	{
		CanShoot = false;
		// CanShoot stays false until other code enables it for the round.
		ShotsAvailable = ShotsLeft;
		ShotsUsed = 0;
		TouchID = -1;
		newFinger = true;
		CrossHairRepostion = true;
	}
}
