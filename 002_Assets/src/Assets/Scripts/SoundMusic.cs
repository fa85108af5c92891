/*
 * Plays the game's sound effects and fades the volume of audio sources, through static methods
 * that any script can call without holding a reference. OnEnable copies the clips and AudioSources
 * set in the Inspector on this component into static fields, and stores the component in
 * `instance`, which is used to start coroutines. PlayEffect picks an AudioSource and clip for each
 * EffectType, checking GameMemory, WagonChosen, TrainAnim and CheckingBlocks state. StopEffect
 * halts the matching source. OutsideFade and OutsideFadeAbs run volume fades as coroutines;
 * StopFadeABS ends an absolute fade early through the shared StopPlayNow flag. OnEnable must have
 * run before any static method is called, or the static fields are still null.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

public class SoundMusic : MonoBehaviour
{
    /// <summary>
    /// Sound cues understood by PlayEffect and StopEffect. Most cues have their own AudioSource, so
    /// different cues can overlap. ShootWagon and ShootPowerWagon share SEffect2, so a new shot
    /// cuts off the one before it.
    /// </summary>
    public enum EffectType
    {
        DriveOver,
        PointsScore,
        GoldGain,
        WheelDrive,
        UseGold,
        GuiUp,
        Piggy,
        Zapper,
        AmmoCrate,
        StageClear,
        ShootWagon,
        ShootPowerWagon,
        FloorUp,
        FloorDown,
        NotificationOut,
        NotificationIn,
        DriveIdleS,
        BuyVehicle,
        TicToc,
        CantAfford,
        BallGone,
        PickUpGold,
        PickUpPower,
        ClaimStar,
        SkipStar,
        LvlUp,
        PiggyUp
    }

    /// <summary>
    /// AudioSources set in the Inspector. OnEnable copies them into the matching SEffect statics,
    /// and the static methods use only those copies.
    /// </summary>
    public AudioSource Effect;
    public AudioSource Effect2;
    public AudioSource Effect3;
    public AudioSource Effect4;
    public AudioSource Effect5;
    public AudioSource Effect6;
    public AudioSource Effect7;
    public AudioSource Effect8;
    public AudioSource Effect9;
    public AudioSource Effect10;
    public AudioSource Effect11;
    public AudioSource Effect12;
    public AudioSource Effect13;
    public AudioSource Effect14;
    public AudioSource Effect15;
    public AudioSource Effect16;
    public AudioSource Effect17;
    public AudioSource Effect18;
    public AudioSource Effect19;
    public AudioSource Effect20;
    public AudioSource Effect21;
    public AudioSource Effect22;
    public AudioSource Effect23;
    public AudioSource Effect24;
    public AudioSource Effect25;
    public AudioSource Effect26;
    public AudioSource Effect27;

    /// <summary>
    /// Static copies of the Inspector sources, so static methods can play sounds without an
    /// instance reference. They are filled only in OnEnable, and if several SoundMusic components
    /// are enabled, the last one to be enabled wins.
    /// </summary>
    public static AudioSource SMusic;
    public static AudioSource SEffect;
    public static AudioSource SEffect2;
    public static AudioSource SEffect3;
    public static AudioSource SEffect4;
    public static AudioSource SEffect5;
    public static AudioSource SEffect6;
    public static AudioSource SEffect7;
    public static AudioSource SEffect8;
    public static AudioSource SEffect9;
    public static AudioSource SEffect10;
    public static AudioSource SEffect11;
    public static AudioSource SEffect12;
    public static AudioSource SEffect13;
    public static AudioSource SEffect14;
    public static AudioSource SEffect15;
    public static AudioSource SEffect16;
    public static AudioSource SEffect17;
    public static AudioSource SEffect18;
    public static AudioSource SEffect19;
    public static AudioSource SEffect20;
    public static AudioSource SEffect21;
    public static AudioSource SEffect22;
    public static AudioSource SEffect23;
    public static AudioSource SEffect24;
    public static AudioSource SEffect25;
    public static AudioSource SEffect26;
    public static AudioSource SEffect27;

    /// <summary>
    /// Base pitches of SEffect2 and SEffect3, read in OnEnable before any random change. PitchAlter
    /// scales from these, so repeated shots vary around the original pitch and do not drift.
    /// </summary>
    private static float SPitch2;
    private static float SPitch3;

    public AudioClip DriverOverM;
    public AudioClip WheelDriveM;
    public AudioClip StageClearM;
    public AudioClip GuiButtonUpM;
    public AudioClip OpenPiggyM;
    public AudioClip UseZapperM;
    public AudioClip UseAmmoCrateM;
    public AudioClip GoldGainM;
    public AudioClip PointGainM;
    public AudioClip GoldUseM;
    public AudioClip FloorMoveUpM;
    public AudioClip FloorMoveDownM;
    public AudioClip NotificationStart;
    public AudioClip NotificationEnd;
    public AudioClip DriveIdle;
    public AudioClip TicTocTimeOut;
    public AudioClip CantAffordClick;
    public AudioClip BallVanish;
    public AudioClip PickUpGold;
    public AudioClip PickUpPower;
    public AudioClip StarSkip;
    public AudioClip StarClaim;
    public AudioClip LevelUp;
    public AudioClip PigUp;

    /// <summary>
    /// Clip pools for the shot sounds, one array per vehicle index in GameMemory.LastWagonUsed.
    /// PlayEffect picks a random entry from the pool, so each pool it uses needs at least one clip.
    /// </summary>
    public AudioClip[] WagonShoot;
    public AudioClip[] TankShoot;
    public AudioClip[] TrainShoot;
    public AudioClip[] CarShoot;
    public AudioClip[] JuggaShoot;

    public AudioClip[] WagonPowShoot;
    public AudioClip[] TankPowShoot;
    public AudioClip[] TrainPowShoot;
    public AudioClip[] CarPowShoot;
    public AudioClip[] JuggaPowShoot;


    private static AudioClip[] SWagonShoot;
    private static AudioClip[] STankShoot;
    private static AudioClip[] STrainShoot;
    private static AudioClip[] SCarShoot;
    private static AudioClip[] SJuggaShoot;

    private static AudioClip[] SWagonPowShoot;
    private static AudioClip[] STankPowShoot;
    private static AudioClip[] STrainPowShoot;
    private static AudioClip[] SCarPowShoot;
    private static AudioClip[] SJuggaPowShoot;


    /// <summary>
    /// Static copies of the single clips, filled in OnEnable.
    /// </summary>
    private static AudioClip SMenuM;
    private static AudioClip SGameM;
    private static AudioClip SDriverOverM;
    private static AudioClip SWheelDriveM;
    private static AudioClip SStageClearM;
    private static AudioClip SGuiButtonUpM;
    private static AudioClip SOppenPiggyM;
    private static AudioClip SUseZapperM;
    private static AudioClip SUseAmmoCrateM;
    private static AudioClip SGoldGainM;
    private static AudioClip SPointGainM;
    private static AudioClip SGoldUseM;
    private static AudioClip SFloorMoveUpM;
    private static AudioClip SFloorMoveDownM;
    private static AudioClip SNotificationEnd;
    private static AudioClip SNotifationStart;
    private static AudioClip SDriveIdle;
    private static AudioClip STicTocTimeOut;
    private static AudioClip SCantAffordClick;
    private static AudioClip SBallVanish;

    public AudioClip BuyWagon;
    public AudioClip BuyCar;
    public AudioClip BuyTrain;
    public AudioClip BuyTank;

    private static AudioClip SBuyWagon;
    private static AudioClip SBuyCar;
    private static AudioClip SBuyTrain;
    private static AudioClip SBuyTank;

    private static AudioClip SPickUpGold;
    private static AudioClip SPickUpPower;

    private static AudioClip SStarSkip;
    private static AudioClip SStarClaim;

    private static AudioClip SLevelUp;
    private static AudioClip SPigUp;

    /// <summary>
    /// Pitch added to the score sound for each block toppled in the current shot. FixedUpdate
    /// copies it into SPitchTuneAmount.
    /// </summary>
    public float PitchTuneAmount;

    private static float SPitchTuneAmount;

    public static bool StopFadeBool;
    public bool FadeInsBool;

    /// <summary>
    /// Last enabled SoundMusic. The static methods use it to start and stop coroutines, because
    /// static code cannot run them itself.
    /// </summary>
    public static SoundMusic instance;

    /// <summary>
    /// Copies every Inspector reference into the statics and records the base pitches. It runs
    /// again on each re-enable, which refreshes the statics from this component.
    /// </summary>
    private void OnEnable()
    {
        instance = this;

        SDriveIdle = DriveIdle;

        SNotifationStart = NotificationStart;
        SNotificationEnd = NotificationEnd;

        SPitchTuneAmount = PitchTuneAmount;

        SWagonShoot = WagonShoot;
        STankShoot = TankShoot;
        SCarShoot = CarShoot;
        STrainShoot = TrainShoot;
        SJuggaShoot = JuggaShoot;

        SJuggaPowShoot = JuggaPowShoot;

        SFloorMoveUpM = FloorMoveUpM;
        SFloorMoveDownM = FloorMoveDownM;

        SBallVanish = BallVanish;

        SGoldUseM = GoldUseM;
        SPointGainM = PointGainM;
        SGoldGainM = GoldGainM;

        SStageClearM = StageClearM;

        SGuiButtonUpM = GuiButtonUpM;

        SOppenPiggyM = OpenPiggyM;

        SUseZapperM = UseZapperM;
        SUseAmmoCrateM = UseAmmoCrateM;

        SWheelDriveM = WheelDriveM;

        SDriverOverM = DriverOverM;



        STicTocTimeOut = TicTocTimeOut;

        SCantAffordClick = CantAffordClick;

        SPickUpGold = PickUpGold;
        SPickUpPower = PickUpPower;

        SWagonPowShoot = WagonPowShoot;
        STankPowShoot = TankPowShoot;
        STrainPowShoot = TrainPowShoot;
        SCarPowShoot = CarPowShoot;


        SEffect = Effect;
        SEffect2 = Effect2;
        SEffect3 = Effect3;
        SEffect4 = Effect4;
        SEffect5 = Effect5;
        SEffect6 = Effect6;
        SEffect7 = Effect7;
        SEffect8 = Effect8;
        SEffect9 = Effect9;
        SEffect10 = Effect10;
        SEffect11 = Effect11;
        SEffect12 = Effect12;
        SEffect13 = Effect13;
        SEffect14 = Effect14;
        SEffect15 = Effect15;
        SEffect16 = Effect16;
        SEffect17 = Effect17;
        SEffect18 = Effect18;
        SEffect19 = Effect19;
        SEffect20 = Effect20;
        SEffect21 = Effect21;
        SEffect22 = Effect22;
        SEffect23 = Effect23;
        SEffect24 = Effect24;
        SEffect25 = Effect25;
        SEffect26 = Effect26;
        SEffect27 = Effect27;

        SBuyWagon = BuyWagon;

        SStarSkip = StarSkip;
        SStarClaim = StarClaim;

        SLevelUp = LevelUp;
        SPigUp = PigUp;

        // The base pitch is read here, before PlayEffect can change it, so it holds the pitch set
        // in the Inspector or scene.
        SPitch2 = SEffect2.pitch;
        SPitch3 = SEffect3.pitch;

        SBuyCar = BuyCar;
        SBuyTrain = BuyTrain;
        SBuyTank = BuyTank;

        // The score source keeps this clip for good. The PointsScore branch only changes the pitch
        // and calls Play.
        SEffect8.clip = SPointGainM;
    }

    /// <summary>
    /// Copies the tune amount again on each physics step, so changes made to it while running reach
    /// the static score-pitch code.
    /// </summary>
    private void FixedUpdate()
    {
        SPitchTuneAmount = PitchTuneAmount;
    }

    /// <summary>
    /// Plays the cue that ET names, on its own AudioSource. Most branches set the clip and then
    /// call Play, which starts the clip over if it was already playing. Cue values with no branch
    /// play nothing.
    /// </summary>
    public static void PlayEffect(EffectType ET)
    {
        // When GameMemory.SOUNDSTATE is 0, no effect plays at all. StopEffect does not check this
        // flag.
        if (GameMemory.SOUNDSTATE == 0) return;

        // Starts the driving loop. When the selected vehicle is not index 0, WaitIdle is also
        // started, which stops the idle sound 0.2 s later, so the idle and drive sounds cross
        // over.
        if (ET == EffectType.WheelDrive)
        {
            if (WagonChosen.CurWagonSelected != 0)
            {
                instance.StartCoroutine("WaitIdle");
            }
            SEffect.clip = SWheelDriveM;
            // The drive sound is not started while TrainAnim.LeftB or RightB is set. The clip is
            // still assigned, so a later Play uses it.
            if (!TrainAnim.LeftB && !TrainAnim.RightB) SEffect.Play();
        }
        else if (ET == EffectType.ShootWagon)
        {
            // Stops the last shot first, so every shot starts fresh, even when LastWagonUsed
            // matches none of the branches below.
            SEffect2.Stop();

            // Only vehicle 0 gets random pitch. The other vehicles do not call PitchAlter, so they
            // play at whatever pitch SEffect2 last had. Random.Range with int bounds leaves out
            // the top bound, so the index stays inside the array.
            if (GameMemory.LastWagonUsed == 0)
            {
                SEffect2.clip = SWagonShoot[Random.Range(0, SWagonShoot.Length)];
                PitchAlter(SEffect2, SPitch2, 0.05f);
                SEffect2.Play();
            }

            if (GameMemory.LastWagonUsed == 1)
            {
                SEffect2.clip = STrainShoot[Random.Range(0, STrainShoot.Length)];
                SEffect2.Play();
            }

            if (GameMemory.LastWagonUsed == 2)
            {
                SEffect2.clip = SCarShoot[Random.Range(0, SCarShoot.Length)];
                SEffect2.Play();
            }

            if (GameMemory.LastWagonUsed == 3)
            {
                SEffect2.clip = STankShoot[Random.Range(0, STankShoot.Length)];
                SEffect2.Play();
            }

            if (GameMemory.LastWagonUsed == 4)
            {
                SEffect2.clip = SJuggaShoot[Random.Range(0, SJuggaShoot.Length)];
                SEffect2.Play();
            }
        }

        else if (ET == EffectType.ShootPowerWagon)
        {
            // Same choice by vehicle index as ShootWagon, but from the power-shot pools and
            // without stopping the source first.
            if (GameMemory.LastWagonUsed == 0)
            {
                SEffect2.clip = SWagonPowShoot[Random.Range(0, SWagonPowShoot.Length)];
                PitchAlter(SEffect2, SPitch2, 0.05f);
                SEffect2.Play();
            }

            if (GameMemory.LastWagonUsed == 1)
            {
                SEffect2.clip = STrainPowShoot[Random.Range(0, STrainPowShoot.Length)];
                SEffect2.Play();
            }

            if (GameMemory.LastWagonUsed == 2)
            {
                SEffect2.clip = SCarPowShoot[Random.Range(0, SCarPowShoot.Length)];
                SEffect2.Play();
            }

            if (GameMemory.LastWagonUsed == 3)
            {
                SEffect2.clip = STankPowShoot[Random.Range(0, STankPowShoot.Length)];
                SEffect2.Play();
            }

            if (GameMemory.LastWagonUsed == 4)
            {
                SEffect2.clip = SJuggaPowShoot[Random.Range(0, SJuggaPowShoot.Length)];
                SEffect2.Play();
            }
        }

        else if (ET == EffectType.DriveOver)
        {
            SEffect3.clip = SDriverOverM;
            // Varies the pitch by up to ±5% around SPitch3. For example, a base pitch of 1.0 gives
            // a pitch between 0.95 and 1.05.
            PitchAlter(SEffect3, SPitch3, 0.05f);
            SEffect3.Play();
        }

        else if (ET == EffectType.DriveIdleS)
        {
            // Stops any WaitIdle still pending, so the idle sound just started is not cut off. It
            // then starts WaitDrive to stop the drive loop 0.2 s later. Coroutines started by name
            // must be stopped by the same name.
            instance.StopCoroutine("WaitIdle");
            instance.StartCoroutine("WaitDrive");
            SEffect17.clip = SDriveIdle;
            SEffect17.Play();
        }
        else if (ET == EffectType.AmmoCrate)
        {
            SEffect4.clip = SUseAmmoCrateM;
            SEffect4.Play();
        }

        else if (ET == EffectType.GoldGain)
        {
            SEffect5.clip = SGoldGainM;
            SEffect5.Play();
        }

        else if (ET == EffectType.GuiUp)
        {
            SEffect6.clip = SGuiButtonUpM;
            SEffect6.Play();
        }

        else if (ET == EffectType.Piggy)
        {
            SEffect7.clip = SOppenPiggyM;
            SEffect7.Play();
        }

        else if (ET == EffectType.PointsScore)
        {
            // Pitch goes up with the number of blocks toppled this shot. For example, 3 topples
            // with SPitchTuneAmount 0.05 give 3 × 0.05 + 1 = 1.15. With 0 topples the pitch is 1.
            SEffect8.pitch = CheckingBlocks.ToppleCountThisShot * SPitchTuneAmount + 1f;
            SEffect8.Play();
        }

        else if (ET == EffectType.StageClear)
        {
            // StageClear, ClaimStar and SkipStar stop their source before swapping the clip, so
            // the new clip starts from its beginning.
            SEffect9.Stop();
            SEffect9.clip = SStageClearM;
            SEffect9.Play();
        }

        else if (ET == EffectType.UseGold)
        {
            SEffect10.clip = SGoldUseM;
            SEffect10.Play();
        }

        else if (ET == EffectType.Zapper)
        {
            SEffect11.clip = SUseZapperM;
            SEffect11.Play();
        }

        else if (ET == EffectType.FloorUp)
        {
            SEffect12.clip = SFloorMoveUpM;
            SEffect12.Play();
        }

        else if (ET == EffectType.FloorDown)
        {
            SEffect13.clip = SFloorMoveDownM;
            SEffect13.Play();
        }

        else if (ET == EffectType.NotificationOut)
        {
            SEffect15.clip = SNotifationStart;
            SEffect15.Play();
        }
        else if (ET == EffectType.NotificationIn)
        {
            SEffect16.clip = SNotificationEnd;
            SEffect16.Play();
        }
        else if (ET == EffectType.BuyVehicle)
        {
            // Vehicle indices 0 to 3 each have a purchase clip. Any other value plays nothing.
            if (GameMemory.LastWagonUsed == 0)
            {
                SEffect18.clip = SBuyWagon;
                SEffect18.Play();
            }
            else if (GameMemory.LastWagonUsed == 1)
            {
                SEffect18.clip = SBuyTrain;
                SEffect18.Play();
            }
            else if (GameMemory.LastWagonUsed == 2)
            {
                SEffect18.clip = SBuyCar;
                SEffect18.Play();
            }
            else if (GameMemory.LastWagonUsed == 3)
            {
                SEffect18.clip = SBuyTank;
                SEffect18.Play();
            }
        }

        else if (ET == EffectType.TicToc)
        {
            SEffect19.clip = STicTocTimeOut;
            SEffect19.Play();
        }

        else if (ET == EffectType.CantAfford)
        {
            SEffect20.clip = SCantAffordClick;
            SEffect20.Play();
        }

        else if (ET == EffectType.BallGone)
        {
            SEffect21.clip = SBallVanish;
            SEffect21.Play();
        }

        else if (ET == EffectType.PickUpGold)
        {
            SEffect22.clip = SPickUpGold;
            SEffect22.Play();
        }
        else if (ET == EffectType.PickUpPower)
        {
            SEffect23.clip = SPickUpPower;
            SEffect23.Play();
        }

        else if (ET == EffectType.ClaimStar)
        {
            SEffect24.Stop();
            SEffect24.clip = SStarClaim;
            SEffect24.Play();
        }

        else if (ET == EffectType.SkipStar)
        {
            SEffect25.Stop();
            SEffect25.clip = SStarSkip;
            SEffect25.Play();
        }

        else if (ET == EffectType.LvlUp)
        {
            SEffect26.clip = SLevelUp;
            SEffect26.Play();
        }
        else if (ET == EffectType.PiggyUp)
        {
            SEffect27.clip = SPigUp;
            SEffect27.Play();
        }
    }

    /// <summary>
    /// Stops the source used by ET. ShootPowerWagon and BallGone have no branch here, so calling
    /// with either of them does nothing.
    /// </summary>
    public static void StopEffect(EffectType ET)
    {
        if (ET == EffectType.WheelDrive)
        {
            // The drive loop is stopped here only for vehicle 0. For other vehicles, a later
            // DriveIdleS call stops it through WaitDrive.
            if (WagonChosen.CurWagonSelected == 0)
            {
                SEffect.Stop();
            }
        }
        else if (ET == EffectType.DriveIdleS)
        {
            SEffect17.Stop();
        }

        else if (ET == EffectType.ShootWagon)
        {
            SEffect2.Stop();
        }

        else if (ET == EffectType.DriveOver)
        {
            SEffect3.Stop();
        }

        else if (ET == EffectType.AmmoCrate)
        {
            SEffect4.Stop();
        }

        else if (ET == EffectType.GoldGain)
        {
            SEffect5.Stop();
        }

        else if (ET == EffectType.GuiUp)
        {
            SEffect6.Stop();
        }

        else if (ET == EffectType.Piggy)
        {
            SEffect7.Stop();
        }

        else if (ET == EffectType.PointsScore)
        {
            SEffect8.Stop();
        }

        else if (ET == EffectType.StageClear)
        {
            SEffect9.Stop();
        }

        else if (ET == EffectType.UseGold)
        {
            SEffect10.Stop();
        }

        else if (ET == EffectType.Zapper)
        {
            SEffect11.Stop();
        }

        else if (ET == EffectType.FloorUp)
        {
            SEffect12.Stop();
        }

        else if (ET == EffectType.FloorDown)
        {
            SEffect13.Stop();
        }

        else if (ET == EffectType.NotificationOut)
        {
            SEffect15.Stop();
        }
        else if (ET == EffectType.NotificationIn)
        {
            SEffect16.Stop();
        }
        else if (ET == EffectType.BuyVehicle)
        {
            SEffect18.Stop();
        }
        else if (ET == EffectType.TicToc)
        {
            SEffect19.Stop();
        }
        else if (ET == EffectType.CantAfford)
        {
            SEffect20.Stop();
        }
        else if (ET == EffectType.PickUpGold)
        {
            SEffect22.Stop();
        }
        else if (ET == EffectType.PickUpPower)
        {
            SEffect23.Stop();
        }
        else if (ET == EffectType.ClaimStar)
        {
            SEffect24.Stop();
        }

        else if (ET == EffectType.SkipStar)
        {
            SEffect25.Stop();
        }

        else if (ET == EffectType.LvlUp)
        {
            SEffect26.Stop();
        }

        else if (ET == EffectType.PiggyUp)
        {
            SEffect27.Stop();
        }

    }

    /// <summary>
    /// Started by the WheelDrive cue. After 0.2 s it stops the idle sound, so the idle and drive
    /// sounds overlap briefly.
    /// </summary>
    private IEnumerator WaitIdle()
    {
        yield return new WaitForSeconds(0.2f);
        SEffect17.Stop();
    }

    /// <summary>
    /// Started by the DriveIdleS cue. After 0.2 s it stops the drive loop, unless TrainAnim.LeftB
    /// or RightB is set by then.
    /// </summary>
    private IEnumerator WaitDrive()
    {
        yield return new WaitForSeconds(0.2f);
        if (!TrainAnim.LeftB && !TrainAnim.RightB) SEffect.Stop();
    }

    /// <summary>
    /// Fades volume by a fraction of its starting level. A negative Procentage fades down, a
    /// positive one fades up, and 0 does nothing.
    /// </summary>
    static IEnumerator Fade(AudioSource ADS, float TimeDown, float Procentage, float Delay = 0)
    {
        yield return new WaitForSeconds(Delay);

        // The starting volume is read after the delay, so the target is based on the level at the
        // moment fading begins.
        var curLevel = ADS.volume;

        if (Procentage < 0)
        {
            // The volume changes by 0.1 per TimeDown seconds. For example, 0.8 with Procentage
            // -0.5 aims at 0.4 and takes about 4 × TimeDown seconds. The loop ends on the first
            // frame the volume passes the target, so it may end slightly past it.
            while (ADS.volume >= curLevel * (1 + Procentage))
            {
                ADS.volume -= 0.1f * (Time.deltaTime / TimeDown);
                yield return null;
            }
        }

        else if (Procentage > 0)
        {
            while (ADS.volume <= curLevel * (1 + Procentage))
            {
                ADS.volume += 0.1f * (Time.deltaTime / TimeDown);
                yield return null;
            }
        }

    }

    /// <summary>
    /// Moves volume to the absolute level Procentage by lerping from the starting level. A negative
    /// Procentage does nothing. The fade stops early if the game leaves the in-game state or
    /// StopFadeABS is called.
    /// </summary>
    static IEnumerator FadeAbs(AudioSource ADS, float TimeDown, float Procentage, float Delay = 0)
    {
        yield return new WaitForSeconds(Delay);

        var curLevel = ADS.volume;


        if (Procentage >= 0)
        {
            var t = 0f;

            // Mathf.Lerp clamps its fraction at 1, so once t reaches 1 the volume equals
            // Procentage exactly and the loop ends.
            while (ADS.volume != Procentage && (GUIMaster.CurrentlyIngame && !StopPlayNow))
            {
                if (StopPlayNow)
                {
                    StopPlayNow = false;
                    yield break;
                }
                t += Time.deltaTime / TimeDown;
                setMusicLevel(ADS, curLevel, Procentage, t);
                // Each step waits Time.deltaTime / TimeDown seconds instead of one frame, while t
                // grows by the same amount. So the number of steps does not depend on TimeDown,
                // only the wait between them does.
                yield return new WaitForSeconds(Time.deltaTime / TimeDown);
            }

            // When the fade ended because the game left the in-game state, music is unmuted
            // through Music.UnMuteMusic.
            if (!GUIMaster.CurrentlyIngame)
            {
                Music.UnMuteMusic();
            }
            // The flag is cleared after every fade, so a stop request affects only the fade
            // running at that time.
            StopPlayNow = false;
        }

    }

    /// <summary>
    /// Sets the volume between start and end for a fraction proc, clamped by Mathf.Lerp to the
    /// range 0 to 1.
    /// </summary>
    private static void setMusicLevel(AudioSource AS, float start, float end, float proc)
    {
        AS.volume = Mathf.Lerp(start, end, proc);
    }

    /// <summary>
    /// Starts a relative fade on `instance`, unless the volume already equals Procentage.
    /// </summary>
    public static void OutsideFade(AudioSource ADS, float TimeDown, float Procentage, float Delay = 0)
    {
        if (ADS.volume != Procentage)
            instance.StartCoroutine(Fade(ADS, TimeDown, Procentage, Delay));
    }

    /// <summary>
    /// Starts an absolute fade on `instance`. It does not check whether the volume already matches.
    /// </summary>
    public static void OutsideFadeAbs(AudioSource ADS, float TimeDown, float Procentage, float Delay = 0)
    {
        instance.StartCoroutine(FadeAbs(ADS, TimeDown, Procentage, Delay));
    }

    /// <summary>
    /// Sets the pitch to StartPitch scaled by a random factor within ±PitchProcentage. It is
    /// skipped when GUIMaster.CurrentlyIngame is false.
    /// </summary>
    static void PitchAlter(AudioSource ThisSource, float StartPitch, float PitchProcentage)
    {
        if (ThisSource.volume != PitchProcentage && GUIMaster.CurrentlyIngame)
            ThisSource.pitch = StartPitch * (1 + Random.Range(-PitchProcentage, PitchProcentage));
    }

    /// <summary>
    /// Asks a running FadeAbs to stop. If no fade is running, the flag stays set, and the next
    /// FadeAbs ends at once and clears it.
    /// </summary>
    public static void StopFadeABS()
    {
        StopPlayNow = true;
    }

    /// <summary>
    /// Shared stop request between StopFadeABS and FadeAbs. FadeAbs resets it to false when it
    /// finishes.
    /// </summary>
    public static bool StopPlayNow = false;
}
