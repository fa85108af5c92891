/*
 * Runs a round's screen flow: entering play from the main menu, keeping the HUD's shot count and
 * the two power-up icons in step with stock and cool-down, spending the ammo crate or sending the
 * player to a purchase, handling loss, retry and daily resume, and tearing a run down back to the
 * menu. Most methods are button or game callbacks. They read and write static state on GameMemory,
 * Movement, Placement and CheckingBlocks, then switch HUD objects to match. Cool-down display
 * flows from the ReduceCoolDown methods into the ResetCoolDown methods, which UseAmmoCrate also
 * calls directly. QuickMainMenu and GoBackToMainMenu share most of their teardown but differ in
 * menu closing, rating gating and a sign-in prompt.
 */
using Playscape.Analytics;
using Prime31;
using UnityEngine;

public partial class GUIMaster : MonoBehaviour {

    /// <summary>
    /// Hides the menu visuals, enables movement and shooting, and stops the menu's wheel and train
    /// animations before the round begins. TrackPlacement.MaxPSSpawn is reset to 0 on each entry.
    /// </summary>
    public void SwitchFromMenuToGame () {
        TrackPlacement.MaxPSSpawn = 0;

        CheckingBlocks.celebration = false;
        Logo.SetActive (false);
        LetsPlay.SetActive (false);
        WagonChosen.CurCharHold.SetActive (false);
        Movement.CanShoot = true;
        CurrentlyIngame = true;
        MovementToUse.enabled = true;
        InGameHolder.SetActive (true);
        InGameHUD.SetActive (true);
        StopWheelAnimation ();
        TrainAnim.Stop ();

        // Multi-touch is switched on for play. TouchID is set to -1, a value no Unity touch
        // fingerId takes, so no touch from the menu stays tracked.
        Input.multiTouchEnabled = true;
        Movement.newFinger = true;

        Movement.TouchID = -1;

        // A matching sheep and wagon pair earns an achievement on entry. When signed in it unlocks
        // at once. Otherwise the id is appended, comma-terminated, to the AndAchiementList
        // PlayerPrefs string and ReadAchievementsOnce is cleared to 0. Each signed-out entry with
        // the pair appends again, so the string can hold repeats.
        if (GameMemory.WhichSheep.Equals ("Sgt") && GameMemory.LastWagonUsed == 3) {

            if (GameMemory.AndroidIsSignedIn == 1) {

                PlayGameServices.unlockAchievement ("ACHIEVEMENT_ID_SGT_WAGON", true);

            } else {
                PlayerPrefs.SetInt ("ReadAchievementsOnce", 0);
                PlayerPrefs.SetString ("AndAchiementList", PlayerPrefs.GetString ("AndAchiementList") + "ACHIEVEMENT_ID_SGT_WAGON,");
            }

        } else if (GameMemory.WhichSheep.Equals ("Thor") && GameMemory.LastWagonUsed == 2) {

            if (GameMemory.AndroidIsSignedIn == 1) {

                PlayGameServices.unlockAchievement ("ACHIEVEMENT_ID_THOR_WAGON", true);

            } else {
                PlayerPrefs.SetInt ("ReadAchievementsOnce", 0);
                PlayerPrefs.SetString ("AndAchiementList", PlayerPrefs.GetString ("AndAchiementList") + "ACHIEVEMENT_ID_THOR_WAGON,");
            }

        }

        // The intro line from the talking sheep plays only when TUTORIALENABLED is 0.
        if (GameMemory.TUTORIALENABLED == 0) {
            TalkingSheep.SendSheepIn (TalkingSheep.TalkCases.Intro);
        }

    }

    public void ShowMissions () {
        MenuOpen (Menus.MissionsOnly);
    }

    public void OpenFriendsCloseAdventure () {
        DontShowAdsThisOnce = true;
        MenuClose (Menus.Adventure);
        MenuOpen (Menus.Friends);
    }

    /// <summary>
    /// Called after a shot to refresh the shot label. When exactly one shot is left, the ammo
    /// colour tween plays forward as a warning. UseAmmoCrate, ResumeDaily and RetryStage rewind it
    /// and restore a white label.
    /// </summary>
    public void Shoot () {
        ShotsLeftLabel.text = Movement.ShotsAvailable.ToString ();
        if (Movement.ShotsAvailable == 1) {

            AmmoColorTween.PlayForward ();

        }

    }

    /// <summary>
    /// Maps the remaining cool-down to the icon fill: 2 or more (3 and 4 included) shows 0.33, 1
    /// shows 0.66, and 0 or below hands off to ResetCoolDownPowerShot. UsePowerShot leaves the fill
    /// at 0 until the first call here.
    /// </summary>
    public void ReduceCoolDownPowerShot (int CoolDownLeft) {

        PowerShotIconCounter.text = GameMemory.PowerAmmo.ToString ();

        if (CoolDownLeft >= 2) {

            UsePowerShotIcon.GetComponent<UISprite> ().fillAmount = 0.33f;

        } else if (CoolDownLeft == 1) {

            UsePowerShotIcon.GetComponent<UISprite> ().fillAmount = 0.66f;

        } else {

            // The reset only acts while PowerAmmo is above 0, so with no charges left the icon
            // keeps its partial fill.
            ResetCoolDownPowerShot ();

        }

    }

    /// <summary>
    /// Same fill mapping as ReduceCoolDownPowerShot, driven by the zapper's cool-down and MetalAway
    /// stock.
    /// </summary>
    public void ReduceCoolDownZapper (int CoolDownLeft) {

        ZapperIconCounter.text = GameMemory.MetalAway.ToString ();

        if (CoolDownLeft >= 2) {

            UseZapperIcon.GetComponent<UISprite> ().fillAmount = 0.33f;

        } else if (CoolDownLeft == 1) {

            UseZapperIcon.GetComponent<UISprite> ().fillAmount = 0.66f;

        } else {

            ResetCoolDownZapper ();

        }

    }

    /// <summary>
    /// Makes the power shot usable again: clears the delay, swaps the buy icon for the use icon at
    /// full fill and re-enables its collider so it can be tapped. With PowerAmmo at 0 nothing
    /// changes, the delay included.
    /// </summary>
    public void ResetCoolDownPowerShot () {

        if (GameMemory.PowerAmmo > 0) {

            GameMemory.PowerShotDelay = 0;
            BuyPowerShotIcon.SetActive (false);
            PowerShotIconCounter.text = GameMemory.PowerAmmo.ToString ();
            UsePowerShotIcon.SetActive (true);
            UsePowerShotIcon.GetComponent<UISprite> ().fillAmount = 1;
            UsePowerShotIcon.GetComponent<BoxCollider> ().enabled = true;
        }

    }

    /// <summary>
    /// Zapper counterpart of ResetCoolDownPowerShot, gated on MetalAway stock.
    /// </summary>
    public void ResetCoolDownZapper () {

        if (GameMemory.MetalAway > 0) {

            GameMemory.MetalZapDelay = 0;
            BuyZapperIcon.SetActive (false);
            ZapperIconCounter.text = GameMemory.MetalAway.ToString ();
            UseZapperIcon.SetActive (true);
            UseZapperIcon.GetComponent<UISprite> ().fillAmount = 1;
            UseZapperIcon.GetComponent<BoxCollider> ().enabled = true;
        }

    }

    /// <summary>
    /// Either spends pouch supplies for more shots or, when the pouch is short, opens a purchase
    /// offer sized to the shortfall. Both paths require a level in play and no celebration, and
    /// both stop the active end timer.
    /// </summary>
    public void UseAmmoCrate () {


        // The spend path also needs a non-empty pouch that covers the current price and an
        // EndGameTimer above 0.25.
        if (GameMemory.BallPouch >= GameMemory.SuppliesNeeded && GameMemory.BallPouch > 0 && Placement.LevelPlaying && !CheckingBlocks.celebration && CheckingBlocks.EndGameTimer > 0.25f) {

            // Daily play counts down on EndTimerBar, other play on EndTimerNormal. Only the one
            // for the current mode is stopped.
            if (!Placement.PlayDaily) {
                EndTimerNormal.CanCountDown = false;
            } else {
                EndTimerBar.CanCountDown = false;
            }
            if (GameMemory.AndroidIsSignedIn == 1) {

                PlayGameServices.incrementAchievement ("ACHIEVEMENT_ID_AMMO_CRATE", 1);

            }
            TalkingSheep.SendSheepIn (TalkingSheep.TalkCases.AmmoCrate);

            SoundMusic.PlayEffect (SoundMusic.EffectType.AmmoCrate);

            AmmoColorTween.ResetToBeginning ();
            AmmoColorTween.enabled = false;
            ShotsLeftLabel.color = new Color (1f, 1f, 1f, 1f);

            GameMemory.GMBallPouchUsed++;

            Placement.PouchUsed = true;

            // The price starts at 1 when SuppliesNeeded is 0 and doubles after each use, capped at
            // 128. Successive crates cost 1, 2, 4, 8, 16, 32, 64, 128, then 128 each time until
            // RetryStage sets it back to 0.
            if (GameMemory.SuppliesNeeded == 0) {

                GameMemory.SuppliesNeeded = 1;

                GameMemory.UseBallPouch (GameMemory.SuppliesNeeded);

            } else {

                GameMemory.UseBallPouch (GameMemory.SuppliesNeeded);
            }

            GameMemory.SuppliesNeeded *= 2;

            if (GameMemory.SuppliesNeeded > 128) {

                GameMemory.SuppliesNeeded = 128;
            }

            Report.Instance.ReportWalletOperation (Report.WalletOperation.Debit, "Use Powerup", "none", 1, "Ammo Crate", "In Game", "none", "0", "Ammo Crate", Report.WalletResult.Success, string.Empty);

            // The shots granted are Movement.ShotsLeft, added on top of any shots still available.
            Movement.ShotsAvailable += Movement.ShotsLeft;

            ShotsLeftLabel.text = Movement.ShotsAvailable.ToString ();

            // A crate also ends both power-up cool-downs. The reset calls restore the icons only
            // for power-ups still in stock.
            GameMemory.MetalZapDelay = 0;
            GameMemory.PowerShotDelay = 0;

            ResetCoolDownPowerShot ();

            ResetCoolDownZapper ();

        } else if (GameMemory.BallPouch < GameMemory.SuppliesNeeded && Placement.LevelPlaying && !CheckingBlocks.celebration || GameMemory.BallPouch == 0 && Placement.LevelPlaying && !CheckingBlocks.celebration) {


            // Reached when the pouch is empty or below the price during play. Unlike the spend
            // path, this branch has no EndGameTimer condition.
            if (!Placement.PlayDaily) {
                EndTimerNormal.CanCountDown = false;
            } else {
                EndTimerBar.CanCountDown = false;
            }

            // The offer tier follows the shortfall: up to 10 opens BuyBallPouch, 11 to 40 opens
            // BuyBallPouchT2, and more opens BuyBallPouchT3. For example, a price of 32 with 5 in
            // the pouch leaves 27 missing, which selects T2.
            int MissingSupplies = GameMemory.SuppliesNeeded - GameMemory.BallPouch;

            if (MissingSupplies <= 10) {

                BuyBallPouch ();

            } else if (MissingSupplies <= 40) {

                BuyBallPouchT2 ();

            } else {

                BuyBallPouchT3 ();

            }

        }

    }


    /// <summary>
    /// Fires only when the cool-down has expired, a charge and a shot remain, a level is in play
    /// and no celebration runs. It starts a four-step cool-down, spends one charge, arms
    /// ProjActivation.PowerShotON and shows the power-up effect. QuickMainMenu and GoBackToMainMenu
    /// clear the flag again.
    /// </summary>
    public void UsePowerShot () {

        if (GameMemory.PowerShotDelay <= 0 && GameMemory.PowerAmmo > 0 && Movement.ShotsAvailable > 0 && Placement.LevelPlaying && !CheckingBlocks.celebration) {

            // Resets the per-shot topple count so the boosted shot counts from zero.
            CheckingBlocks.ToppleCountThisShot = 0;

            GameMemory.PowerShotDelay = 4;

            TalkingSheep.SendSheepIn (TalkingSheep.TalkCases.Intro);

            SoundMusic.PlayEffect (SoundMusic.EffectType.PickUpPower);

            GameMemory.GMPowerAmmoUsed++;

            GameMemory.UsePowerAmmo ();

            Report.Instance.ReportWalletOperation (Report.WalletOperation.Debit, "Use Powerup", "none", 1, "PowerShot", "In Game", "none", "0", "PowerShot", Report.WalletResult.Success, string.Empty);

            // If the charge just spent was the last, the buy icon replaces the use icon. Otherwise
            // the fill drops to 0 and both scale tweens play, and ReduceCoolDownPowerShot then
            // refills it.
            if (GameMemory.PowerAmmo == 0) {

                UsePowerShotIcon.SetActive (false);
                BuyPowerShotIcon.SetActive (true);

            } else {

                UsePowerShotIcon.GetComponent<UISprite> ().fillAmount = 0f;

                UsePowerShotIcon.GetComponent<TweenScaleDif> ().Scales[0].Play (true);
                UsePowerShotIcon.GetComponent<TweenScaleDif> ().Scales[1].Play (true);
            }
            PowerShotIconCounter.text = GameMemory.PowerAmmo.ToString ();

            ProjActivation.PowerShotON = true;

            Movement.CurrentPowerUpEffect.SetActive (true);

        }

    }

    /// <summary>
    /// Works like UsePowerShot but also needs metal counted on the level (ThisMuchMetal above 0).
    /// It sets CheckingBlocks.MetalAwayOn and ends by zeroing ThisMuchMetal, so later calls take
    /// the no-metal branch until that count rises again.
    /// </summary>
    public void UseMetalZapper () {

        if (GameMemory.MetalZapDelay <= 0 && GameMemory.MetalAway > 0 && Placement.ThisMuchMetal > 0 && Placement.LevelPlaying && !CheckingBlocks.celebration) {

            CheckingBlocks.ToppleCountThisShot = 0;

            GameMemory.MetalZapDelay = 4;

            TalkingSheep.SendSheepIn (TalkingSheep.TalkCases.Zapper);

            SoundMusic.PlayEffect (SoundMusic.EffectType.Zapper);

            GameMemory.GMMetalAwayUsed++;

            GameMemory.UseMetalAway ();

            CheckingBlocks.MetalAwayOn = true;

            Report.Instance.ReportWalletOperation (Report.WalletOperation.Debit, "Use Powerup", "none", 1, "Metal Zapper", "In Game", "none", "0", "Metal Zapper", Report.WalletResult.Success, string.Empty);

            if (GameMemory.MetalAway == 0) {

                UseZapperIcon.SetActive (false);
                BuyZapperIcon.SetActive (true);

            } else {

                UseZapperIcon.GetComponent<UISprite> ().fillAmount = 0f;

                UseZapperIcon.GetComponent<TweenScaleDif> ().Scales[0].Play (true);
                UseZapperIcon.GetComponent<TweenScaleDif> ().Scales[1].Play (true);

            }

            ZapperIconCounter.text = GameMemory.MetalAway.ToString ();

            Placement.ThisMuchMetal = 0;

        } else if (GameMemory.MetalAway > 0 && Placement.ThisMuchMetal == 0 && Placement.LevelPlaying && !CheckingBlocks.celebration) {

            // This branch has no delay condition. With stock but no metal, the sheep's no-metal
            // line plays even during a cool-down.
            TalkingSheep.SendSheepIn (TalkingSheep.TalkCases.ZapNoMetal);

        }

    }

    /// <summary>
    /// The stock menus for both power-ups stay closed while the end-game menu is showing.
    /// </summary>
    public void OpenInGameZapperStock () {

        if (!CurrentlyEndGameMenu) {
            MenuOpen (Menus.OpenStockZapper);
        }

    }

    public void OpenInGamePowerStock () {

        if (!CurrentlyEndGameMenu) {
            MenuOpen (Menus.OpenStockPower);
        }

    }

    /// <summary>
    /// Pausing is refused when CanPauseInGame is false or no shots remain.
    /// </summary>
    public void OpenInGameOptions () {

        if (CanPauseInGame && Movement.ShotsAvailable > 0) {

            MenuOpen (Menus.OptionsInGame);
        }

    }

    public void CloseInGameOptions () {

        CloseLastOpenMenu ();

    }

    /// <summary>
    /// Quitting from the options menu goes straight to the main menu in daily play. Other modes go
    /// through the loss screen.
    /// </summary>
    public void OptionsEndGame () {

        CloseLastOpenMenu ();

        if (Placement.PlayDaily) {
            QuickMainMenu ();
        } else {
            PlayerLostTheGame ();
        }

    }

    /// <summary>
    /// Hides whichever game-over timer is active, chosen by the tutorial flag, before opening the
    /// end-game menu.
    /// </summary>
    public void PlayerLostTheGame () {

        if (GameMemory.TUTORIALENABLED == 1) {

            GameOverTimerNoReSupply.SetActive (false);

        } else {

            GameOverTimer.SetActive (false);

        }

        InGameHUD.SetActive (false);
        MenuOpen (Menus.EndGame);

    }

    /// <summary>
    /// In daily play with TUTORIALENABLED at 1, a loss restarts the stage immediately instead of
    /// opening the daily end menu.
    /// </summary>
    public void PlayerLostTheGameDaily () {

        if (GameMemory.TUTORIALENABLED == 1) {

            RetryStage ();
        } else {

            GameOverTimerNoReSupply.SetActive (false);
            InGameHUD.SetActive (false);
            MenuOpen (Menus.EndGameDaily);
        }

    }

    /// <summary>
    /// Continues a lost daily stage with one extra shot, for example 0 becomes 1. It rewinds the
    /// low-ammo warning, marks DailyResume and returns to the HUD.
    /// </summary>
    public void ResumeDaily () {

        Movement.ShotsAvailable = Movement.ShotsAvailable + 1;

        ShotsLeftLabel.text = Movement.ShotsAvailable.ToString ();

        AmmoColorTween.ResetToBeginning ();
        AmmoColorTween.enabled = false;
        ShotsLeftLabel.color = new Color (1f, 1f, 1f, 1f);

        DailyResume = true;

        MenuClose (Menus.EndGameDaily);

        InGameHolder.SetActive (true);

        InGameHUD.SetActive (true);

        CurrentlyIngame = true;

        CurrentlyEndGameMenu = false;

    }

    /// <summary>
    /// Restarts the current stage. The daily branch reloads the shot count from the daily module's
    /// BallAmount and also clears the score and SavedDaily. The tutorial branch uses a fixed 4
    /// shots. When neither PlayDaily nor TUTORIALENABLED == 1 holds, nothing happens.
    /// </summary>
    public void RetryStage () {
        if (Placement.PlayDaily) {

            ToppleBar.ResetQuickLabel ();

            DailyResume = true;

            CloseLastOpenMenu ();

            AmmoColorTween.ResetToBeginning ();
            AmmoColorTween.enabled = false;
            ShotsLeftLabel.color = new Color (1f, 1f, 1f, 1f);

            Placement.SavedDaily = null;
            Placement.PlayDaily = true;

            Movement.ShotsAvailable = Placement.DailySingleModule.GetComponent<DailyModuleInfo> ().BallAmount;
            // Records the distance driven so far as the baseline for the mountain achievement
            // check.
            AmountDrivenMountainAchievmentCheck = GameMemory.GMAmoutDriven;

            Placement.CanShowAdAgain = false;



            CheckingBlocks.PerfectStageCounter = 0;

            Movement.CanShoot = true;

            // The music is muted and unmuted before the start jingle plays.
            Music.MuteMusic ();

            Music.UnMuteMusic ();

            Music.PlayJingleStart ();

            // Reset remaining stuff
            Movement.ShotsUsed = 0;



            // The run counters, including SuppliesNeeded and with it the ammo crate price, are
            // zeroed before InitiateNewRound is called. The score and shot labels are refreshed
            // after it.
            GameMemory.CurrentRound = 0;

            GameMemory.CoinsSinceGameStarted = 0;

            GameMemory.DistanceDrivenStart = 0;

            GameMemory.BlocksSinceRunStart = 0;

            GameMemory.CowsSinceRunStart = 0;

            GameMemory.SuppliesNeeded = 0;

            GameMemory.CurrentScore = 0;

            GameMemoryController.GetComponent<Placement> ().GetComponent<Placement> ().InitiateNewRound ();

            ScoreMultiplierGame.text = GameMemory.CurrentMissionLvl.ToString ();

            ShotsLeftLabel.text = Movement.ShotsAvailable.ToString ();

            InGameHolder.SetActive (true);

            InGameHUD.SetActive (true);

            CurrentlyIngame = true;

        } else if (GameMemory.TUTORIALENABLED == 1) {


            ToppleBar.ResetQuickLabel ();

            CloseLastOpenMenu ();

            AmmoColorTween.ResetToBeginning ();
            AmmoColorTween.enabled = false;
            ShotsLeftLabel.color = new Color (1f, 1f, 1f, 1f);

            Movement.ShotsAvailable = 4;
            AmountDrivenMountainAchievmentCheck = GameMemory.GMAmoutDriven;

            Placement.CanShowAdAgain = false;



            CheckingBlocks.PerfectStageCounter = 0;

            Movement.CanShoot = true;

            // Reset remaining stuff
            Movement.ShotsUsed = 0;



            GameMemory.CurrentRound = 0;

            GameMemory.CoinsSinceGameStarted = 0;

            GameMemory.DistanceDrivenStart = 0;

            GameMemory.BlocksSinceRunStart = 0;

            GameMemory.CowsSinceRunStart = 0;

            GameMemory.SuppliesNeeded = 0;

            GameMemoryController.GetComponent<Placement> ().GetComponent<Placement> ().InitiateNewRound ();

            ScoreMultiplierGame.text = GameMemory.CurrentMissionLvl.ToString ();

            ShotsLeftLabel.text = Movement.ShotsAvailable.ToString ();

            InGameHolder.SetActive (true);

            InGameHUD.SetActive (true);

            CurrentlyIngame = true;

        }

    }

    /// <summary>
    /// Ends a run and returns to the main menu, restoring the menu visuals, camera and wagon.
    /// Compared with GoBackToMainMenu, it re-shows MainMenuHolder, closes no menu itself and only
    /// offers the rating prompt while CanShowRateOnce is true.
    /// </summary>
    public void QuickMainMenu () {

        AdsTimerDone = true;

        GameStageClear.SetActive (false);
        GameStageClearPerfect.SetActive (false);

        CanPauseInGame = false;

        Placement.LevelPlaying = false;

        Logo.SetActive (true);
        LetsPlay.SetActive (true);

        // The tutorial-levels flag is cleared both in memory and in PlayerPrefs so the change
        // persists.
        if (GameMemory.TutorialLevels == 1) {
            GameMemory.TutorialLevels = 0;
            PlayerPrefs.SetInt ("TutorialLevels", 0);
        }

        // Disarms the power shot and removes live balls before the scene returns to the menu.
        ProjActivation.PowerShotON = false;

        ProjActivation.DeleteBalls ();

        Movement.CurrentPowerUpEffect.SetActive (false);

        WagonChosen.CurCharHold.SetActive (true);
        MovementToUse.enabled = false;

        ToppleBar.ResetQuickLabel ();

        // Restores normal time flow whatever scale the round left behind.
        Time.timeScale = 1f;
        DailyResume = false;
        PlayWheelAnimations ();
        InGameHUD.SetActive (false);

        InGameHolder.SetActive (false);
        CurrentlyIngame = false;

        CurrentlyEndGameMenu = false;

        Movement.CanShoot = false;

        MainMenuHolder.SetActive (true);

        Placement.blockbangstatic = 0.015f;

        GameMemoryController.GetComponent<Placement> ().ExplodeBlocks ();
        // The two camera pivots return to their saved start angles.
        MovementToUse.CamX.transform.localEulerAngles = Movement.VecStartX;
        MovementToUse.CamY.transform.localEulerAngles = Movement.VecStartY;
        MovementToUse.MainCam.enabled = true;
        // A daily run restores the wagon saved before it, and any other run moves the camera to
        // the menu. PlayDaily is cleared only after this check, because the choice depends on it.
        if (Placement.PlayDaily) {
            WagonChosen.SetWagon (GameMemory.DailyWagonSaved);
        } else {

            Wagon.CamToMenu ();

        }

        Placement.PlayDaily = false;

        // A nonzero ShowNoRate suppresses the prompt, as does an open piggy bank panel. Otherwise
        // it opens when GamesPlayedCount is exactly 20 or 40, or when CurrentMissionBonus is 3, 6,
        // 9, 12 or 15 while HasShownRate is 0. Clearing CanShowRateOnce keeps it from opening
        // again here until that flag is set elsewhere.
        int RateShown = PlayerPrefs.GetInt ("ShowNoRate", 0);

        if (RateShown == 0 && !PiggyBankPanel.activeSelf && CanShowRateOnce) {
            if (GameMemory.GamesPlayedCount == 20 ||
                GameMemory.GamesPlayedCount == 40 ||
                GameMemory.CurrentMissionBonus == 3 && GameMemory.HasShownRate == 0 ||
                GameMemory.CurrentMissionBonus == 6 && GameMemory.HasShownRate == 0 ||
                GameMemory.CurrentMissionBonus == 9 && GameMemory.HasShownRate == 0 ||
                GameMemory.CurrentMissionBonus == 12 && GameMemory.HasShownRate == 0 ||
                GameMemory.CurrentMissionBonus == 15 && GameMemory.HasShownRate == 0) {
                DontShowAdsThisOnce = true;
                CanShowRateOnce = false;
                MenuOpen (Menus.Rating);
            }
        }

        // The per-run tallies are cleared last, after the rating check, and then the background
        // menu opens.
        GameMemory.CurrentScore = 0;

        GameMemory.CurrentRound = 0;

        GameMemory.GMPointsScore = 0;

        GameMemory.GMMTop1Run = 0;

        GameMemory.GMWTop1Run = 0;

        GameMemory.GMBTop1Run = 0;

        GameMemory.GMCow1Run = 0;

        GameMemory.GMBombCow1Run = 0;

        GameMemory.GMDefCow1Run = 0;

        GameMemory.GMRockCow1Run = 0;

        GameMemory.GMDrivenOver1Run = 0;

        GameMemory.GMPickupGP1Run = 0;

        GameMemory.GMPickupPS1Run = 0;

        GameMemory.GMPickup1Run = 0;

        GameMemory.GMRoundsCompleted = 0;

        OpenBackGroundMenu ();

    }

    /// <summary>
    /// Same teardown as QuickMainMenu, except that shooting is disabled first and the last open
    /// menu is closed. MainMenuHolder is left as it is, and the rating prompt ignores
    /// CanShowRateOnce.
    /// </summary>
    public void GoBackToMainMenu () {

        Movement.CanShoot = false;

        AdsTimerDone = true;

        GameStageClear.SetActive (false);
        GameStageClearPerfect.SetActive (false);

        CanPauseInGame = false;

        Placement.LevelPlaying = false;

        Logo.SetActive (true);
        LetsPlay.SetActive (true);

        if (GameMemory.TutorialLevels == 1) {
            GameMemory.TutorialLevels = 0;
            PlayerPrefs.SetInt ("TutorialLevels", 0);
        }

        ProjActivation.PowerShotON = false;

        ProjActivation.DeleteBalls ();

        Movement.CurrentPowerUpEffect.SetActive (false);

        WagonChosen.CurCharHold.SetActive (true);

        InGameHUD.SetActive (false);

        InGameHolder.SetActive (false);
        CurrentlyIngame = false;

        CurrentlyEndGameMenu = false;

        MovementToUse.enabled = false;

        ToppleBar.ResetQuickLabel ();

        Time.timeScale = 1f;
        DailyResume = false;
        PlayWheelAnimations ();

        Placement.blockbangstatic = 0.015f;

        GameMemoryController.GetComponent<Placement> ().ExplodeBlocks ();

        // Closes whatever menu was open, such as the end-game or options menu, before the cameras
        // reset.
        CloseLastOpenMenu ();
        MovementToUse.CamX.transform.localEulerAngles = Movement.VecStartX;
        MovementToUse.CamY.transform.localEulerAngles = Movement.VecStartY;
        MovementToUse.MainCam.enabled = true;
        if (Placement.PlayDaily) {
            WagonChosen.SetWagon (GameMemory.DailyWagonSaved);
        } else {

            Wagon.CamToMenu ();

        }

        Placement.PlayDaily = false;

        int RateShown = PlayerPrefs.GetInt ("ShowNoRate", 0);

        // There is no CanShowRateOnce condition here, but the flag is still cleared when the
        // prompt opens.
        if (RateShown == 0 && !PiggyBankPanel.activeSelf) {
            if (GameMemory.GamesPlayedCount == 20 ||
                GameMemory.GamesPlayedCount == 40 ||
                GameMemory.CurrentMissionBonus == 3 && GameMemory.HasShownRate == 0 ||
                GameMemory.CurrentMissionBonus == 6 && GameMemory.HasShownRate == 0 ||
                GameMemory.CurrentMissionBonus == 9 && GameMemory.HasShownRate == 0 ||
                GameMemory.CurrentMissionBonus == 12 && GameMemory.HasShownRate == 0 ||
                GameMemory.CurrentMissionBonus == 15 && GameMemory.HasShownRate == 0) {
                DontShowAdsThisOnce = true;
                CanShowRateOnce = false;
                MenuOpen (Menus.Rating);
            }

            // Offers Google Play sign-in once, at mission bonus 5 while signed out. The
            // PlayerPrefs flag is set before showing, so the offer never repeats across sessions.
            // It sits inside the ShowNoRate check, so a nonzero ShowNoRate also suppresses it.
            if (GameMemory.CurrentMissionBonus == 5 && GameMemory.AndroidIsSignedIn == 0 && PlayerPrefs.GetInt ("ShowGoogleBlastOnce", 0) == 0) {
                PlayerPrefs.SetInt ("ShowGoogleBlastOnce", 1);
                DontShowAdsThisOnce = true;
                EyeBlasterGooglePlaySignIn.SetActive (true);
            }

        }

        // Per-run tallies are cleared exactly as in QuickMainMenu before the background menu
        // opens.
        GameMemory.CurrentScore = 0;

        GameMemory.CurrentRound = 0;

        GameMemory.GMPointsScore = 0;

        GameMemory.GMMTop1Run = 0;

        GameMemory.GMWTop1Run = 0;

        GameMemory.GMBTop1Run = 0;

        GameMemory.GMCow1Run = 0;

        GameMemory.GMBombCow1Run = 0;

        GameMemory.GMDefCow1Run = 0;

        GameMemory.GMRockCow1Run = 0;

        GameMemory.GMDrivenOver1Run = 0;

        GameMemory.GMPickupGP1Run = 0;

        GameMemory.GMPickupPS1Run = 0;

        GameMemory.GMPickup1Run = 0;

        GameMemory.GMRoundsCompleted = 0;

        OpenBackGroundMenu ();

    }

}
