/*
 * Runs the piggy-bank reward screen. OnEnable reads the static flags DailyRewardActivate,
 * RankTrackReward and isAmmoCrateDaily to pick one of four modes: it either shows a pig for the
 * player to hit or grants a fixed reward at once. HitPig rolls a random reward from the chances on
 * the PiggyBank component under PigChances. It grants items and tokens through GameMemory right
 * away and starts GoldCounting for gold, which ticks the shown amount upward and pays the coins
 * when it finishes. HitPig, and each OnEnable branch that grants a reward without a pig, schedules
 * AnimationDone half a second later, which counts the pig off and reveals EndClick. CheckIfPig
 * then either rebuilds the pig view for the next pig or clears the shared static state, stops the
 * particles, opens the next menu and deactivates the object, whose OnDisable rewinds the tweens.
 */
using UnityEngine;
using Playscape;
using Playscape.Analytics;
using Prime31;
using System.Globalization;
using I2.Loc;

#pragma warning disable 162

/// <summary>
/// The methods below show and hide the Inspector-wired reward models, panels, tweens and labels.
/// Several static fields carry the mode and the golden state between this screen and other code
/// that reads or sets them.
/// </summary>
public class BreakPig : MonoBehaviour
{
    /// <summary>
    /// Used to refresh the owned-count labels for zappers and power shots after a grant, and to
    /// open the follow-up menu when the screen closes.
    /// </summary>
    public GUIMaster MasterMenu;
    //Bools
    public static bool isAmmoCrateDaily = false;

    //Gold Objs
    public GameObject TinyGoldObj;
    public GameObject SmallGoldObj;
    public GameObject MediumGoldObj;
    public GameObject LargeGoldObj;
    public GameObject VLargerGoldObj;

    /// <summary>
    /// The item and hat models sit with the gold piles. DisableHats hides all eleven of these so
    /// that only the model for the reward just chosen is visible.
    /// </summary>
    public GameObject ZapperObj;
    public GameObject AmmoCrateObj;
    public GameObject PowerAmmoObj;

    public GameObject PirateHatObj;
    public GameObject SoldierHatObj;
    public GameObject LadyHatObj;

    /// <summary>
    /// Holds the PiggyBank component whose category chances, pile and hat percentages, gold ranges
    /// and text colours drive every random roll in HitPig.
    /// </summary>
    public GameObject PigChances;

    /// <summary>
    /// HitPig plays index 1 for a golden pig and index 0 otherwise, so at least two entries are
    /// needed. Every entry and its direct children are stopped and cleared on each hit and on
    /// close.
    /// </summary>
    public ParticleSystem[] PSystems;

    /// <summary>
    /// Its renderer is hidden on a hit and shown again when the next pig is set up. Its material
    /// switches between Golden and Normal.
    /// </summary>
    public GameObject PigObj;
    public GameObject PigButton;

    public int AmountOfHits;
    /// <summary>
    /// Pigs still to be broken in this session. AnimationDone decrements it, and CheckIfPig sets up
    /// another pig only while it is above zero. For example, Placement.PiggyShot of 3 gives three
    /// hits before the screen closes.
    /// </summary>
    private int AmountOfPigs;
    /// <summary>
    /// Only ever reset to zero in this class.
    /// </summary>
    public int CurHit;
    /// <summary>
    /// True from a hit until that hit's AnimationDone runs.
    /// </summary>
    public bool ShowOff;
    public bool CanClick;
    /// <summary>
    /// Set by AnimationDone; CheckIfPig only hides EndClick and TokenAdd until this is true.
    /// </summary>
    public bool ReadyForNext;
    private int PigInt;
    /// <summary>
    /// Cleared whenever the normal or rank-up screen closes.
    /// </summary>
    public static bool OnWayQuit;

    //Panels
    public GameObject PrePanel;
    /// <summary>
    /// PrePanel shows the pig waiting to be hit and PostPanel shows the reward. The two are
    /// switched so that only one is visible at a time.
    /// </summary>
    public GameObject PostPanel;

    //Post
    public UILabel TextPig;
    /// <summary>
    /// Set by the gold branches of HitPig so that the count-up is started once after the roll. It
    /// is cleared again before counting begins.
    /// </summary>
    bool GoldCountUp;
    /// <summary>
    /// GoldGained is the target coin amount, paid when counting ends. GoldCurCount is the number
    /// currently shown; it climbs by a fortieth of GoldGained per tick.
    /// </summary>
    int GoldGained;
    int GoldCurCount;

    /// <summary>
    /// Hidden while a pig or reward is animating and shown by AnimationDone, which marks the point
    /// where CheckIfPig may advance.
    /// </summary>
    public GameObject EndClick;

    /// <summary>
    /// Shows either the unlock text or the owned-versus-total token count. It is disabled at the
    /// start of each hit and each setup.
    /// </summary>
    public UILabel TokenAdd;
    /// <summary>
    /// The Pre tweens animate the pig-waiting view and the Post tweens animate the reward view.
    /// Each is played forward on show and rewound in OnDisable.
    /// </summary>
    public TweenScale PreText1;
    public TweenScale PreText2;
    public TweenScale PreItem;

    public TweenScale PostText1;
    public TweenScale PostText2;
    public TweenScale PostItem;

    public TweenPosition PreItemPos;
    public TweenPosition PostItemPos;

    /// <summary>
    /// The exact text last written into TextPig for the gold amount. It starts as the localisation
    /// placeholder and then holds each number shown, so the next GoldCounting tick can find and
    /// replace it.
    /// </summary>
    private string ReplacingThis;

    /// <summary>
    /// Selects the daily-challenge mode in OnEnable; CheckIfPig clears it when the daily screen
    /// closes.
    /// </summary>
    public static bool DailyRewardActivate = false;

    /// <summary>
    /// Selects the rank-up mode in OnEnable; CheckIfPig clears it when that screen closes.
    /// </summary>
    public static bool RankTrackReward = false;

    public GameObject DailyTextObj;
    public UILabel DailyTextLabel;

    public GameObject AlreadyCompletedLabeL;
    /// <summary>
    /// A golden pig uses the Golden material and the second particle system. It doubles item and
    /// token rewards and fixes gold to 2000 or 3000. Because the field is static, it stays set
    /// until CheckIfPig clears it on close.
    /// </summary>
    public static bool IsGolden = false;
    public Material Golden;
    public Material Normal;

    public UISprite BGColored;

    public UILabel PiggyTitle;

    /// <summary>
    /// Character and vehicle unlock models for rank-up rewards. Each OnEnable mode hides them at
    /// the start, and each is shown only by its own unlock branch.
    /// </summary>
    public GameObject FarmerReward;
    public GameObject NinjaReward;
    public GameObject jugganautReward;
    /// <summary>
    /// Rewinds every pre and post tween when the object is deactivated. This makes the PlayForward
    /// calls in the next OnEnable animate from the start instead of from the finished state.
    /// </summary>
    private void OnDisable()
    {
        PreText1.ResetToBeginning();
        PreText2.ResetToBeginning();
        PreItem.ResetToBeginning();
        PreItemPos.ResetToBeginning();
        
        PostText1.ResetToBeginning();
        PostItem.ResetToBeginning();
        PostItemPos.ResetToBeginning();
        PostText2.ResetToBeginning();
    }

    /// <summary>
    /// Picks one of four modes from the static flags, checked in this order: normal pig, rank-up
    /// reward, daily reward, supply-crate daily. Because RankTrackReward is tested before
    /// DailyRewardActivate, rank-up wins if both are set. Modes that show a pig leave CanClick true
    /// and wait for HitPig.
    /// </summary>
    private void OnEnable()
    {
        // Hidden on every activation; only the already-completed daily path turns it back on.
        AlreadyCompletedLabeL.SetActive(false);
        if (!DailyRewardActivate && !RankTrackReward && !isAmmoCrateDaily)
        {
            DailyTextObj.SetActive(false);
            // && binds tighter than ||, so this reads: the black sheep is in use and the game is
            // either in play or on the end-game menu. Nothing here sets IsGolden back to false, so
            // a golden state left from earlier carries over.
            if(GameMemory.WhichSheep.Equals("Black") && GUIMaster.CurrentlyEndGameMenu || GameMemory.WhichSheep.Equals("Black") && GUIMaster.CurrentlyIngame)
            {
                IsGolden = true;       
            }

            if(IsGolden)
            {
                PigObj.renderer.material = Golden;
                BGColored.color = new Color32(32, 218, 2, 255);
            }
            else
            {
                PigObj.renderer.material = Normal;
                BGColored.color = new Color32(32, 218, 2, 255);
            }

            FarmerReward.SetActive(false);
            NinjaReward.SetActive(false);
            jugganautReward.SetActive(false);
            // Starts the pig-waiting view: enables and plays the pre tweens, shows the pig and its
            // button, and allows hits.
            PrePanel.SetActive(true);
            PreText1.enabled = true;
            PreText2.enabled = true;
            PreItem.enabled = true;
            PreItemPos.enabled = true;
            PreText1.PlayForward();
            PreText2.PlayForward();
            PreItem.PlayForward();
            PreItemPos.PlayForward();
            PigObj.renderer.enabled = true;
            CanClick = true;
            PigButton.SetActive(true);

            // One pig per Placement.PiggyShot. A value of zero or less still shows one pig, and
            // CheckIfPig closes after that hit because AnimationDone drives the count below one.
            AmountOfPigs = Placement.PiggyShot;
            SoundMusic.PlayEffect(SoundMusic.EffectType.PiggyUp);
        }
        else if (RankTrackReward == true)//RANK UP
        {
            // Rank-up mode: the reward is fixed by GameMemory.CurrentMissionLvl rather than
            // rolled. Most listed levels put a gold, item or unlock reward straight onto the post
            // panel. Levels 20, 35, 36 and 37 instead switch to the pig-waiting view with a single
            // pig.
            FarmerReward.SetActive(false);
            NinjaReward.SetActive(false);
            jugganautReward.SetActive(false);
            PiggyBank pBank = PigChances.GetComponent<PiggyBank>();

            // Local flags chosen by the level table below and consumed by the grant blocks after
            // it. GiveExtra is the item quantity.
            bool IsGoldEarned = false;
            GoldGained = 0;
            int GiveExtra = 0;
            bool IsItemReward = false;
            bool IsZapperReward = false;
            bool IsPowerShotReward = false;
            bool IsSupplyCrateReward = false;
            bool IsFarmerReward = false;
            bool IsNinjaReward = false;
            bool IsTankReward = false;

            // Clears the models from any earlier reward before the new one is shown.
            DisableHats();
            BGColored.color = new Color32(32, 218, 2, 255);
            TokenAdd.enabled = false;
            TextPig.gameObject.SetActive(true);
            TokenAdd.enabled = false;
            PostPanel.SetActive(true);
            DailyTextLabel.GetComponent<Localize>().SetTerm("Menu/IngameMenus/Level Up!");
            DailyTextObj.SetActive(true);

            PostText2.PlayForward();
            PostText1.PlayForward();
            PostItem.PlayForward();
            PostItemPos.PlayForward();

            // There is no pig to hit for a direct reward; the pig-level branches below turn this
            // back on.
            CanClick = false;

            // Example: level 14 sets a supply-crate reward of 2, so the block after the table
            // calls BuyBallPouch(2) and the label reads "2 x " followed by the localised name.
            if(GameMemory.CurrentMissionLvl == 4)//Powershot
            {
                IsItemReward = true;
                IsPowerShotReward = true;
                GiveExtra = 1;
            }
            else if (GameMemory.CurrentMissionLvl == 6)//Supply Crate
            {
                IsItemReward = true;
                IsSupplyCrateReward = true;
                GiveExtra = 1;
            }
            else if (GameMemory.CurrentMissionLvl == 8) //Gold
            {
                IsGoldEarned = true;
                GoldGained = 1500;
            }
            else if (GameMemory.CurrentMissionLvl == 10) //Farmer Return
            {
                IsFarmerReward = true;
            }
            else if (GameMemory.CurrentMissionLvl == 12)//Zapper
            {
                IsItemReward = true;
                IsZapperReward = true;
                GiveExtra = 3;
            }
            else if (GameMemory.CurrentMissionLvl == 14)//Supply Crate
            {
                IsItemReward = true;
                IsSupplyCrateReward = true;
                GiveExtra = 2;
            }
            else if (GameMemory.CurrentMissionLvl == 16)//Gold
            {
                IsGoldEarned = true;
                GoldGained = 2000;
            }
            else if (GameMemory.CurrentMissionLvl == 18)//Powershot
            {
                IsItemReward = true;
                IsPowerShotReward = true;
                GiveExtra = 3;
            }
            else if (GameMemory.CurrentMissionLvl == 20)
            {
                 // Level 20 hides the level-up text and post panel and shows one pig with the
                 // Golden material, whatever IsGolden holds. No reward flag is set, so nothing is
                 // granted until HitPig.
                 DailyTextObj.SetActive(false);
                PostPanel.SetActive(false);
            PigObj.renderer.material = Golden;
            BGColored.color = new Color32(32, 218, 2, 255);

            FarmerReward.SetActive(false);
            NinjaReward.SetActive(false);
            jugganautReward.SetActive(false);
            PrePanel.SetActive(true);
            PreText1.enabled = true;
            PreText2.enabled = true;
            PreItem.enabled = true;
            PreItemPos.enabled = true;
            PreText1.PlayForward();
            PreText2.PlayForward();
            PreItem.PlayForward();
            PreItemPos.PlayForward();
            PigObj.renderer.enabled = true;
            CanClick = true;
            PigButton.SetActive(true);

            AmountOfPigs = 1;
            SoundMusic.PlayEffect(SoundMusic.EffectType.PiggyUp);
            }
            else if (GameMemory.CurrentMissionLvl == 22)//Supply Crate
            {
                IsItemReward = true;
                IsSupplyCrateReward = true;
                GiveExtra = 4;
            }
            else if (GameMemory.CurrentMissionLvl == 24)//Zapper
            {
                IsItemReward = true;
                IsZapperReward = true;
                GiveExtra = 8;
            }
            else if (GameMemory.CurrentMissionLvl == 27)//Gold
            {
                IsGoldEarned = true;
                GoldGained = 7000;
            }
            else if (GameMemory.CurrentMissionLvl == 30) //Shadowhoof
            {
                IsNinjaReward = true;
            }
            else if (GameMemory.CurrentMissionLvl == 33)//Powershot
            {
                IsItemReward = true;
                IsPowerShotReward = true;
                GiveExtra = 10;
            }
            else if (GameMemory.CurrentMissionLvl == 35)
			{
                 // Levels 35, 36 and 37 work like level 20 but pick the material from IsGolden.
                 DailyTextObj.SetActive(false);
                PostPanel.SetActive(false);
                if (IsGolden)
                {
                    PigObj.renderer.material = Golden;
                    BGColored.color = new Color32(32, 218, 2, 255);
                }
                else
                {
                    PigObj.renderer.material = Normal;
                    BGColored.color = new Color32(32, 218, 2, 255);
                }
                FarmerReward.SetActive(false);
                NinjaReward.SetActive(false);
                jugganautReward.SetActive(false);
                PrePanel.SetActive(true);
                PreText1.enabled = true;
                PreText2.enabled = true;
                PreItem.enabled = true;
                PreItemPos.enabled = true;
                PreText1.PlayForward();
                PreText2.PlayForward();
                PreItem.PlayForward();
                PreItemPos.PlayForward();
                PigObj.renderer.enabled = true;
                CanClick = true;
                PigButton.SetActive(true);

                AmountOfPigs = 1;
                SoundMusic.PlayEffect(SoundMusic.EffectType.PiggyUp);
            }
            else if (GameMemory.CurrentMissionLvl == 36)
            {
                 PostPanel.SetActive(false);
                 DailyTextObj.SetActive(false);
                if (IsGolden)
                {
                    PigObj.renderer.material = Golden;
                    BGColored.color = new Color32(32, 218, 2, 255);
                }
                else
                {
                    PigObj.renderer.material = Normal;
                    BGColored.color = new Color32(32, 218, 2, 255);
                }
                FarmerReward.SetActive(false);
                NinjaReward.SetActive(false);
                jugganautReward.SetActive(false);
                PrePanel.SetActive(true);
                PreText1.enabled = true;
                PreText2.enabled = true;
                PreItem.enabled = true;
                PreItemPos.enabled = true;
                PreText1.PlayForward();
                PreText2.PlayForward();
                PreItem.PlayForward();
                PreItemPos.PlayForward();
                PigObj.renderer.enabled = true;
                CanClick = true;
                PigButton.SetActive(true);

                AmountOfPigs = 1;
                SoundMusic.PlayEffect(SoundMusic.EffectType.PiggyUp);
            }
            else if (GameMemory.CurrentMissionLvl == 37)
            {
                DailyTextObj.SetActive(false);
                PostPanel.SetActive(false);
                    if (IsGolden)
                    {
                        PigObj.renderer.material = Golden;
                        BGColored.color = new Color32(32, 218, 2, 255);
                    }
                    else
                    {
                        PigObj.renderer.material = Normal;
                        BGColored.color = new Color32(32, 218, 2, 255);
                    }
                    FarmerReward.SetActive(false);
                    NinjaReward.SetActive(false);
                    jugganautReward.SetActive(false);
                    PrePanel.SetActive(true);
                    PreText1.enabled = true;
                    PreText2.enabled = true;
                    PreItem.enabled = true;
                    PreItemPos.enabled = true;
                    PreText1.PlayForward();
                    PreText2.PlayForward();
                    PreItem.PlayForward();
                    PreItemPos.PlayForward();
                    PigObj.renderer.enabled = true;
                    CanClick = true;
                    PigButton.SetActive(true);

                AmountOfPigs = 1;
                SoundMusic.PlayEffect(SoundMusic.EffectType.PiggyUp);  
            }
            else if (GameMemory.CurrentMissionLvl == 39)//Supply Crate
            {
                IsItemReward = true;
                IsSupplyCrateReward = true;
                GiveExtra = 6;
            }
            else if (GameMemory.CurrentMissionLvl == 41)//Gold
            {
                IsGoldEarned = true;
                GoldGained = 10000;
            }
            else if (GameMemory.CurrentMissionLvl == 43)//Zapper
            {
                IsItemReward = true;
                IsZapperReward = true;
                GiveExtra = 12;

            }
            else if (GameMemory.CurrentMissionLvl == 45)//Powershot
            {
                IsItemReward = true;
                IsPowerShotReward = true;
                GiveExtra = 10;
            }
            else if (GameMemory.CurrentMissionLvl == 47) //Supply Crate
            {
                IsItemReward = true;
                IsSupplyCrateReward = true;
                GiveExtra = 10;
            }
            else if (GameMemory.CurrentMissionLvl == 50)//Tank Reward
            {
                IsTankReward = true;
            }

            // Gold is not paid here. GoldCounting ticks the shown amount up from zero and calls
            // FreeCoin once it reaches GoldGained.
            if (IsGoldEarned)
            {
                IsGoldEarned = false;
                VLargerGoldObj.SetActive(true);
                GoldCurCount = 0;
                GoldCountUp = false;
                TextPig.GetComponent<Localize>().SetTerm("Items/PiggyBankRewards/GoldLoot");
                // Gives GoldCounting the placeholder text to replace on its first tick.
                ReplacingThis = "{GOLD_LOOT}";
                // Ticks every 0.05 seconds starting now. For 1500 gold the step is 37, so it takes
                // 42 ticks, about two seconds, to reach the total.
                InvokeRepeating("GoldCounting", 0, 0.05f);
   
                // The half-second delay does not wait for the gold count-up, which may still be
                // running when AnimationDone fires.
                Invoke("AnimationDone", .5f);
            }
            else if(IsItemReward)
            {
                // Items are granted immediately through GameMemory and reported to analytics. The
                // quantity is put in front of the localised name in the label.
                IsItemReward = false;
                if (IsZapperReward)
                {
                    IsZapperReward = false;
                    TextPig.GetComponent<Localize>().SetTerm("Items/ShopItems/Zapper");

                    ZapperObj.SetActive(true);
                    GameMemory.BuyMetalAway(GiveExtra);
                    TextPig.text = GiveExtra + " x " + TextPig.text;
					    Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Item Gain", 
                        "none", GiveExtra, "Metal Zapper", "Piggy Bank", "none", "0", "Metal Zapper", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                    // Refreshes the menu's owned-zapper label after the grant so the new total
                    // shows.
                    MasterMenu.MetalZappersOwned.text = GameMemory.MetalAway.ToString();

                    
                }
                else if (IsPowerShotReward)
                {
                    IsPowerShotReward = false;
                    TextPig.GetComponent<Localize>().SetTerm("Items/ShopItems/Power Shot");

                    PowerAmmoObj.SetActive(true);
                    GameMemory.BuyPowerAmmo(GiveExtra);
                    TextPig.text = GiveExtra + " x " + TextPig.text;
					    Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Item Gain", 
                        "none", GiveExtra, "PowerShot", "Piggy Bank", "none", "0", "PowerShot", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                    MasterMenu.PowerShotsOwned.text = GameMemory.PowerAmmo.ToString();
                }
                else if(IsSupplyCrateReward)
                {
                    IsSupplyCrateReward = false;
                    TextPig.GetComponent<Localize>().SetTerm("Menu/Store/Supply Crates");
                    AmmoCrateObj.SetActive(true);
                    GameMemory.BuyBallPouch(GiveExtra);

						Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Item Gain", 
                        "none", GiveExtra, "Supply Crate", "Piggy Bank", "none", "0", "Supply Crate", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                    TextPig.text = GiveExtra + " x " + TextPig.text;
                }
                // Every item reward in this mode is coloured with PiggyBank.ItemColor.
                TextPig.color = pBank.ItemColor;
                Invoke("AnimationDone", .5f);
            }
            
            // The three unlock checks are separate ifs, but the level table sets at most one flag,
            // so at most one of them runs.
            if(IsFarmerReward)
            {
                IsFarmerReward = false;
                TextPig.GetComponent<Localize>().SetTerm("Items/Characters/Sheep Abralamb");
                FarmerReward.SetActive(true);

                // TokenAdd is reused here to show the localised unlocked notice under the
                // character or vehicle name.
                TokenAdd.enabled = true;
                TokenAdd.GetComponent<Localize>().SetTerm("Menu/SheepGarage/Unlocked!");
					    Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.Unlock, "Unlock", 
                        "none", 1, "ranks", "Reward Menu", "none", "0", "Abralamb", Playscape.Analytics.Report.WalletResult.Success, string.Empty);

                Invoke("AnimationDone", .5f);
            }
			if(IsNinjaReward)
			{
				IsNinjaReward = false;
				TextPig.GetComponent<Localize>().SetTerm("Items/Characters/Sheep Shadowhoof");
				NinjaReward.SetActive(true);

				TokenAdd.enabled = true;
				TokenAdd.GetComponent<Localize>().SetTerm("Menu/SheepGarage/Unlocked!");
					    Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.Unlock, "Unlock", 
                        "none", 1, "ranks", "Reward Menu", "none", "0", "Shadowhoof", Playscape.Analytics.Report.WalletResult.Success, string.Empty);

				Invoke("AnimationDone", .5f);
			}
            if(IsTankReward)
            {
                IsTankReward = false;
                TextPig.GetComponent<Localize>().SetTerm("Items/Vehicles/Juggernaut");
				jugganautReward.SetActive(true);

				TokenAdd.enabled = true;
				TokenAdd.GetComponent<Localize>().SetTerm("Menu/SheepGarage/Unlocked!");
					    Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.Unlock, "Unlock", 
                        "none", 1, "ranks", "Reward Menu", "none", "0", "Jugganaut", Playscape.Analytics.Report.WalletResult.Success, string.Empty);

				Invoke("AnimationDone", .5f);
            }
        }
        else if (DailyRewardActivate == true)//DAILY
        {
            // Daily mode. If the day was not already played, days 1 to 4 pay a fixed gold amount
            // through the count-up and day 5 or later shows a golden pig via DailyRewardPig.
            // Otherwise only the already-completed message is shown.
            FarmerReward.SetActive(false);
            NinjaReward.SetActive(false);
            jugganautReward.SetActive(false);
            PiggyBank pBank = PigChances.GetComponent<PiggyBank>();

            DisableHats();
            BGColored.color = new Color32(32, 218, 2, 255);
            TokenAdd.enabled = false;
            if (!GameMemory.PlayDailyAgain)
            {
                TextPig.gameObject.SetActive(true);
                if (GameMemory.DailyLvl < 5)
                {
                    TextPig.color = pBank.GoldColor;
                    PostPanel.SetActive(true);
                    DailyTextObj.SetActive(true);
                    DailyTextLabel.GetComponent<Localize>().SetTerm("Ingame/DailyWin/Day x Complete!");
                    // Puts the current day number in place of the day placeholder in the localised
                    // title.
                    DailyTextLabel.text = DailyTextLabel.text.Replace("{DAILY_NUMBER}", GameMemory.DailyLvl.ToString());
                    PostText2.PlayForward();
                    PostText1.PlayForward();
                    PostItem.PlayForward();
                    PostItemPos.PlayForward();

                    GoldGained = 0;
                    CanClick = false;
                    
                    // Day amounts: day 1 pays 250, day 2 pays 500, day 3 pays 1000 and day 4 pays
                    // 1500, each with a bigger pile model. A day below 1 leaves GoldGained at 0,
                    // so the first GoldCounting tick ends the count without paying.
                    if(GameMemory.DailyLvl == 1)
                    {
                        GoldGained = 250;
                        SmallGoldObj.SetActive(true);
                    }
                    else if(GameMemory.DailyLvl == 2)
                    {
                        GoldGained = 500;
                        MediumGoldObj.SetActive(true);
                    }
                    else if(GameMemory.DailyLvl == 3)
                    {
                        GoldGained = 1000;
                        LargeGoldObj.SetActive(true);
                    }
                    else if(GameMemory.DailyLvl == 4)
                    {
                        GoldGained = 1500;
                        VLargerGoldObj.SetActive(true);
                    }
                      GoldCurCount = 0;
                    GoldCountUp = false;
                    TextPig.GetComponent<Localize>().SetTerm("Items/PiggyBankRewards/GoldLoot");
                    ReplacingThis = "{GOLD_LOOT}";
                    InvokeRepeating("GoldCounting", 0, 0.05f);
                    Invoke("AnimationDone", .5f);
                }
                else
                {
                    DailyRewardPig();
                }
            }
            else
            {
                // Nothing is granted; only the message and the labels change.
                AlreadyCompletedLabeL.SetActive(true);
                TextPig.gameObject.SetActive(false);
                PostPanel.SetActive(true);
                DailyTextObj.SetActive(true);
                DailyTextLabel.GetComponent<Localize>().SetTerm("Ingame/DailyWin/Already Completed");
                // Set to one so the single AnimationDone brings it to zero and CheckIfPig takes
                // the close path rather than setting up a pig.
                AmountOfPigs = 1;
                Invoke("AnimationDone", .5f);
            }
        }
        else if(isAmmoCrateDaily)
        {
            // Cleared at once so the flag does not carry into the next activation. Because of
            // this, the screen closes through the normal path in CheckIfPig, which does not test
            // this flag.
            isAmmoCrateDaily = false;
            FarmerReward.SetActive(false);
            NinjaReward.SetActive(false);
            jugganautReward.SetActive(false);
            PiggyBank pBank = PigChances.GetComponent<PiggyBank>();

            DisableHats();
            BGColored.color = new Color32(32, 218, 2, 255);
            TokenAdd.enabled = false;
            TextPig.gameObject.SetActive(true);
            TextPig.color = pBank.GoldColor;
            PostPanel.SetActive(true);
            PostText2.PlayForward();
            PostText1.PlayForward();
            PostItem.PlayForward();
            PostItemPos.PlayForward();

            GoldGained = 0;
            CanClick = false;

            // A fixed grant of two supply crates, paid now and shown as "2 x" before the localised
            // name.
            int EarnedAmount = 2;
            TextPig.GetComponent<Localize>().SetTerm("Menu/Store/Supply Crates");
            AmmoCrateObj.SetActive(true);

            GameMemory.BuyBallPouch(EarnedAmount);
				Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Item Gain", 
                        "none", EarnedAmount, "Supply Crate", "Piggy Bank", "none", "0", "Supply Crate", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
            TextPig.text = EarnedAmount + " x " + TextPig.text;
            Invoke("AnimationDone", .5f);
        }
    }

    /// <summary>
    /// Shows one golden pig for the daily reward, reached from OnEnable on day 5 or later. It sets
    /// IsGolden so HitPig doubles the roll, titles the screen with the day number and enables hits.
    /// DailyRewardActivate stays set, so CheckIfPig later takes the daily close path.
    /// </summary>
    public void DailyRewardPig()
    {
         DailyTextObj.SetActive(false);
    BGColored.color = new Color32(32, 218, 2, 255);
            IsGolden = true;
        PiggyTitle.text = "Daily " + GameMemory.DailyLvl + " Completed!";
            PigObj.renderer.material = Golden;
        
        PrePanel.SetActive(true);
        PreText1.enabled = true;
        PreText2.enabled = true;
        PreItem.enabled = true;
        PreItemPos.enabled = true;
        PreText1.PlayForward();
        PreText2.PlayForward();
        PreItem.PlayForward();
        PreItemPos.PlayForward();
        PigObj.renderer.enabled = true;
        CanClick = true;
        PigButton.SetActive(true);
        // The pig count comes from Placement.PiggyShot, as in the normal mode.
        AmountOfPigs = Placement.PiggyShot;
        SoundMusic.PlayEffect(SoundMusic.EffectType.PiggyUp);
    }

    /// <summary>
    /// Advances after a finished animation. While pigs remain it rebuilds the pig-waiting view.
    /// Once the count is zero or below, it closes in one of three ways chosen by the static flags.
    /// </summary>
    public void CheckIfPig()
    {
        EndClick.SetActive(false);
        TokenAdd.enabled = false;
        if (ReadyForNext)
        {
            // Any value at or below zero ends the session. This includes negatives left when
            // AnimationDone runs for a reward that never set a count, such as a rank-up item.
            if(AmountOfPigs > 0)
            {
                // Same steps as the first pig setup, plus clearing the previous reward's models
                // and hiding the post panel.
                PreText1.enabled = true;
                PreText2.enabled = true;
                PreItem.enabled = true;
                PreItemPos.enabled = true;
                PreText1.PlayForward();
                PreText2.PlayForward();
                PreItem.PlayForward();
   
                PreItemPos.PlayForward();
                DisableHats();
                PigButton.SetActive(true);
                PostPanel.SetActive(false);
                PrePanel.SetActive(true);
                CanClick = true;
                CurHit = 0;
                PigObj.renderer.enabled = true;
            }
            else
            {
                // Normal-mode close. The supply-crate daily mode also lands here because OnEnable
                // already cleared its flag.
                if (!DailyRewardActivate && !RankTrackReward)
                {
                    IsGolden = false;
                    DisableHats();
                    PostPanel.SetActive(false);
                    OnWayQuit = false;
                    // Shared state read elsewhere: the pig is no longer on screen and no shots are
                    // owed.
                    CheckingBlocks.PigOn = false;
                    CurHit = 0;
                    Placement.PiggyShot = 0;
                    // Stops and clears each effect and its direct children so that nothing lingers
                    // when the screen reopens.
                    foreach (ParticleSystem PSystem in PSystems)
                    {
                        PSystem.Stop();
                        PSystem.Clear(true);
                        foreach (Transform child in PSystem.transform)
                        {
                            child.GetComponent<ParticleSystem>().Stop();
                            child.GetComponent<ParticleSystem>().Clear(true);
                        }
                    }

                    // Returns to where the pig came from. A pig opened from the shop re-enables
                    // the menu that was hidden. A pig from play or the end-game menu opens the
                    // daily or the regular end-game menu.
                    if (!GUIMaster.CurrentlyIngame && !GUIMaster.CurrentlyEndGameMenu && GUIMaster.IsShopPiggy)
                    {
                        MasterMenu.EnableMenu(GUIMaster.LastMenuDisabled);
                        GUIMaster.IsShopPiggy = false;
                    }
                    else if (GUIMaster.CurrentlyIngame || GUIMaster.CurrentlyEndGameMenu)
                    {
                        if (Placement.PlayDaily)
                        {
                            MasterMenu.MenuOpen(GUIMaster.Menus.EndGameDaily);
                        }
                        else
                        {
                            MasterMenu.MenuOpen(GUIMaster.Menus.EndGame);
                        }
                    }
                    // Deactivation triggers OnDisable, which rewinds the tweens for the next
                    // activation.
                    gameObject.SetActive(false);
                }
                else if (RankTrackReward == true)
                {
                    // Rank-up close: clears its flag and the golden state but opens no menu.
                    RankTrackReward = false;
                    IsGolden = false;
                    DisableHats();
                    PostPanel.SetActive(false);
                    OnWayQuit = false;
                    CheckingBlocks.PigOn = false;
                    CurHit = 0;
                    Placement.PiggyShot = 0;
                    foreach (ParticleSystem PSystem in PSystems)
                    {
                        PSystem.Stop();
                        PSystem.Clear(true);
                        foreach (Transform child in PSystem.transform)
                        {
                            child.GetComponent<ParticleSystem>().Stop();
                            child.GetComponent<ParticleSystem>().Clear(true);
                        }
                    }
                    gameObject.SetActive(false);
                }
                else
                {
                    // Daily close: clears the daily flag and hides every panel. It then sets the
                    // one-shot ad skip, goes back to the main menu and opens the daily menu.
                    TextPig.gameObject.SetActive(false);
                    DailyRewardActivate = false;
                    IsGolden = false;
                    DisableHats();
                    PostPanel.SetActive(false);
                    PrePanel.SetActive(false);
                    DailyTextObj.SetActive(false);
                    CheckingBlocks.PigOn = false;
                    CurHit = 0;
                    Placement.PiggyShot = 0;
                    foreach (ParticleSystem PSystem in PSystems)
                    {
                        PSystem.Stop();
                        PSystem.Clear(true);
                        foreach (Transform child in PSystem.transform)
                        {
                            child.GetComponent<ParticleSystem>().Stop();
                            child.GetComponent<ParticleSystem>().Clear(true);
                        }
                    }
                    GUIMaster.DontShowAdsThisOnce = true;
                    MasterMenu.QuickMainMenu();
                    MasterMenu.MenuOpen(GUIMaster.Menus.Daily);
                    gameObject.SetActive(false);
                }

            }
        }
    }
    /// <summary>
    /// Hides every gold, item and hat reward model; called before each reward is shown and on
    /// close. The character and vehicle unlock models are handled separately.
    /// </summary>
    private void DisableHats()
    {
        PowerAmmoObj.SetActive(false);
        AmmoCrateObj.SetActive(false);
        ZapperObj.SetActive(false);
        PirateHatObj.SetActive(false);
        SoldierHatObj.SetActive(false);
        LadyHatObj.SetActive(false);
        TinyGoldObj.SetActive(false);
        SmallGoldObj.SetActive(false);
        MediumGoldObj.SetActive(false);
        LargeGoldObj.SetActive(false);
        VLargerGoldObj.SetActive(false);

    }

    /// <summary>
    /// Breaks the current pig. CanClick is cleared below and set again only by the next pig setup,
    /// so each pig gives one reward. The method settles any unfinished gold count, picks a reward
    /// category from three chances, grants the reward or starts counting it, and schedules
    /// AnimationDone.
    /// </summary>
    public void HitPig()
    {
        if (CanClick)
        {
            // When signed in, the achievement is unlocked online at once; otherwise its id is
            // added to a comma-separated list in PlayerPrefs.
            if (GameMemory.AndroidIsSignedIn == 1)
            {
                PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);
            }
            else
            {
                PlayerPrefs.SetString("AndAchiementList", PlayerPrefs.GetString("AndAchiementList") + "YOUR_ACHIEVEMENT_ID" + ",");
            }

            SoundMusic.PlayEffect(SoundMusic.EffectType.Piggy);
            foreach (ParticleSystem PSystem in PSystems)
            {
                PSystem.Stop();
                PSystem.Clear(true);
                foreach (Transform child in PSystem.transform)
                {
                    child.GetComponent<ParticleSystem>().Stop();
                    child.GetComponent<ParticleSystem>().Clear(true);
                }
            }

            // Golden pigs play the second effect and normal pigs the first.
            if(IsGolden)
            {
                PSystems[1].Play();
            }
            else
            {
                PSystems[0].Play();
            }
            
            TokenAdd.enabled = false;

            PrePanel.SetActive(false);
            PostPanel.SetActive(true);
            PostText2.PlayForward();
            PostText1.PlayForward();
            PostItem.PlayForward();
            PostItemPos.PlayForward();

            if (IsInvoking("GoldCounting")) { GoldCurCount = GoldGained; GoldCounting(); }		//the last pig's gold, still counting up, is given first
            // Zeroed after the settle above so the new roll starts from nothing; the gold branches
            // below set it again.
            GoldGained = 0;
            CanClick = false;

            // The pig vanishes as the reward appears and is shown again only by the next setup.
            PigObj.renderer.enabled = false;
           

            PiggyBank pBank = PigChances.GetComponent<PiggyBank>();
            float chanceGold = 0;
            float chanceItem = 0;
            float chanceToken = 0;

            // Chances come from PiggyBank once GMPig is above 5. For GMPig 1 to 5 they are fixed:
            // 1 to 3 always give an item, 4 a token and 5 gold. A value of 0 or below leaves all
            // three at zero, so no reward branch is taken.
            if(GameMemory.GMPig > 5)
            {
                chanceGold = pBank.ChanceOfGold;
                chanceItem = pBank.ChanceOfItem;
                chanceToken = pBank.ChanceOfToken;
                if(isAmmoCrateDaily)
                {
                    chanceGold = 0;
                    chanceItem = 100;
                    chanceToken = 0;

                }
            }
            else
            {
                if (GameMemory.GMPig == 1)
                {
                    chanceGold = 0;
                    chanceItem = 100;
                    chanceToken = 0;
                }
                if (GameMemory.GMPig == 2)
                {
                    chanceGold = 0;
                    chanceItem = 100;
                    chanceToken = 0;
                }
                if (GameMemory.GMPig == 3)
                {
                    chanceGold = 0;
                    chanceItem = 100;
                    chanceToken = 0;
                }
                if (GameMemory.GMPig == 4)
                {
                    chanceGold = 0;
                    chanceItem = 0;
                    chanceToken = 100;
                }
                if (GameMemory.GMPig == 5)
                {
                    chanceGold = 100;
                    chanceItem = 0;
                    chanceToken = 0;
                }
                if(GameMemory.GMPig == 6)
                {
                    chanceGold = 100;
                    chanceItem = 0;
                    chanceToken = 0;
                }
            }
            // Overrides everything above: with every token collected, the split is 85 percent gold
            // and 15 percent item, with no tokens.
            if(GameMemory.AllTokensCollected == 1)
            {
                chanceGold = 85;
                chanceItem = 15;
                chanceToken = 0;
            }

            // Integer Random.Range excludes the maximum, so the roll is 1 to 100. The three
            // chances stack as bands: with token 10, gold 60 and item 30, rolls 1-10 give a token,
            // 11-70 gold and 71-100 an item. Rolls beyond the total give nothing.
            int PigRandom = Random.Range(1, 101);
            if (PigRandom <= chanceToken)
            {
                float PirateHatChance = pBank.CPirateHat;
                float SoldierHatChance = pBank.CSoldierHat;
                float LadyHatChance = pBank.CLadyHat;

                // A hat whose collected count equals its maximum is taken out of the draw.
                if(GameMemory.PirateHatCollected == GameMemory.SPirateTokenMax)
                {
                    PirateHatChance = 0;
                }
                if(GameMemory.SoldierHatCollected == GameMemory.SSoldierTokenMax)
                {
                    SoldierHatChance = 0;
                }
                if(GameMemory.LadyHatCollected == GameMemory.SLadyTokenMax)
                {
                    LadyHatChance = 0;
                }

                // The sum of the remaining hat chances decides how they are boosted below.
                float tokenChanceTotal = SoldierHatChance + LadyHatChance + PirateHatChance;
				
                //Set Chances so it always grabs a token
                if(tokenChanceTotal < 50)
                {
                    if (SoldierHatChance > 0)
                    {
                        SoldierHatChance = 100;
                    }
                    if (PirateHatChance > 0)
                    {
                        PirateHatChance = 100;
                    }
                    if (LadyHatChance > 0)
                    {
                        LadyHatChance = 100;
                    }
                }
                else if(tokenChanceTotal < 90)
                {
                    // For a total of at least 50 but below 90, each remaining hat gets 50 more;
                    // for example 30, 30 and 0 become 80, 80 and 0. At 90 or above the chances are
                    // used unchanged.
                    if (SoldierHatChance > 0)
                    {
                        SoldierHatChance += 50;
                    }
                    if (PirateHatChance > 0)
                    {
                        PirateHatChance += 50;
                    }
                    if (LadyHatChance > 0)
                    {
                        LadyHatChance += 50;
                    }
                }


                TextPig.gameObject.SetActive(true);
                TextPig.enabled = true;
                // Hat roll from 1 to 100, checked against cumulative bands in the order Lady,
                // Pirate, Soldier. With unboosted chances of 30, 30 and 30, rolls 1-30 give the
                // Lady hat, 31-60 Pirate, 61-90 Soldier, and 91-100 fall to the gold branch at the
                // end.
                int TokenSheepRand = Random.Range(1, 101);
                TextPig.color = pBank.TokenColor;
                // && binds before ||, so this branch is also taken whenever the other two hats
                // have zero chance, whatever the roll.
                if (TokenSheepRand <= LadyHatChance && LadyHatChance >= 1 || SoldierHatChance == 0 && PirateHatChance == 0)
                {
                    TextPig.GetComponent<Localize>().SetTerm("Items/PiggyBankRewards/DufflewoolsHat");
                    LadyHatObj.SetActive(true);

                    // A golden pig grants the token twice and labels it "2 x"; otherwise it is
                    // granted once with "1 x".
                    if(IsGolden)
                    {
                        int IntDoubleReward = 2;
                        for(int i = 0; i < IntDoubleReward; i++)
                        {
                            GameMemory.GetToken(2);
                        }
                        TextPig.text = IntDoubleReward + " x "  + TextPig.text;
						Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Gain Token", 
                        "none", IntDoubleReward, "Lady Token", "Piggy Bank", "none", "0", "Lady Token", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                    }
                    else
                    {
                        GameMemory.GetToken(2);
                        TextPig.text = 1 + " x "  + TextPig.text;
						Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Gain Token", 
                        "none", 1, "Lady Token", "Piggy Bank", "none", "0", "Lady Token", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                    }
                    PostText2.gameObject.SetActive(true);
                    TokenAdd.gameObject.SetActive(true);
                    TokenAdd.enabled = true;
                    // Shows owned versus total for this hat by filling the two placeholders in the
                    // localised text.
                    TokenAdd.GetComponent<Localize>().SetTerm("Menu/PiggyBank/xcollected");
                    TokenAdd.text = TokenAdd.text.Replace("{OWNED_TOKENS}", GameMemory.LadyHatCollected.ToString());
                    TokenAdd.text = TokenAdd.text.Replace("{TOTAL_TOKENS}", GameMemory.SLadyTokenMax.ToString());
                }
                else if (TokenSheepRand <= (LadyHatChance + PirateHatChance) && PirateHatChance >= 1 || SoldierHatChance == 0 && LadyHatChance == 0)
                {
                    TextPig.GetComponent<Localize>().SetTerm("Items/PiggyBankRewards/BlackhatsHat");
                    PirateHatObj.SetActive(true);

                    if(IsGolden)
                    {
                        int IntDoubleReward = 2;
                        for(int i = 0; i < IntDoubleReward; i++)
                        {
                            GameMemory.GetToken(1);
                        }
						Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Gain Token", 
                        "none", IntDoubleReward, "Pirate Token", "Piggy Bank", "none", "0", "Pirate Token", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                    TextPig.text = IntDoubleReward + " x "  + TextPig.text;
                    }
                    else
                    {
                        GameMemory.GetToken(1);
                        TextPig.text = 1 + " x "  + TextPig.text;
						Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Gain Token", 
                        "none", 1, "Pirate Token", "Piggy Bank", "none", "0", "Pirate Token", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                    }
                    TokenAdd.gameObject.SetActive(true);
                    TokenAdd.enabled = true;
                    TokenAdd.GetComponent<Localize>().SetTerm("Menu/PiggyBank/xcollected");
                    TokenAdd.text = TokenAdd.text.Replace("{OWNED_TOKENS}", GameMemory.PirateHatCollected.ToString());
                    TokenAdd.text = TokenAdd.text.Replace("{TOTAL_TOKENS}", GameMemory.SPirateTokenMax.ToString());
                }
                else if (TokenSheepRand <= (SoldierHatChance + PirateHatChance + LadyHatChance) && SoldierHatChance >= 1 || PirateHatChance == 0 && LadyHatChance == 0)
                {
                     TextPig.GetComponent<Localize>().SetTerm("Items/PiggyBankRewards/Soldier Helmet");
                    SoldierHatObj.SetActive(true);

                    if(IsGolden)
                    {
                        int IntDoubleReward = 2;
                        // Without braces, the loop body is only the GetToken call, so two tokens
                        // are granted and the label is prefixed once.
                        for(int i = 0; i < IntDoubleReward; i++)
                        GameMemory.GetToken(3);
                        TextPig.text = IntDoubleReward + " x " + TextPig.text;

						Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Gain Token", 
                        "none", IntDoubleReward, "Soldier Token", "Piggy Bank", "none", "0", "Soldier Token", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                    }
                    else
                    {
                        TextPig.text = 1 + " x "  + TextPig.text;
                        GameMemory.GetToken(3);
						Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Gain Token", 
                        "none", 1, "Soldier Token", "Piggy Bank", "none", "0", "Soldier Token", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                    }
                    TokenAdd.gameObject.SetActive(true);
                    TokenAdd.enabled = true;
                    TokenAdd.GetComponent<Localize>().SetTerm("Menu/PiggyBank/xcollected");
                    TokenAdd.text = TokenAdd.text.Replace("{OWNED_TOKENS}", GameMemory.SoldierHatCollected.ToString());
                    TokenAdd.text = TokenAdd.text.Replace("{TOTAL_TOKENS}", GameMemory.SSoldierTokenMax.ToString());

                }
                else
                {
                    // No hat won the roll, so the reward falls back to gold. A golden pig gets
                    // 2000, otherwise a tiny-pile amount, paid later by the count-up.
                    TextPig.color = pBank.GoldColor;
                    GoldCountUp = true;
                    if(IsGolden)
                    {
                        LargeGoldObj.SetActive(true);
                        GoldGained = 2000;
                    }
                    else
                    {

                        TinyGoldObj.SetActive(true);
                        // Integer Random.Range: from the first bound up to one below the second.
                        GoldGained = Random.Range(pBank.TinyGoldAmount[0], pBank.TinyGoldAmount[1]);
                    }
             
                }
            }
            else if (PigRandom <= chanceGold + chanceToken)
            {
                // Gold band: a second roll from 1 to 100 picks a pile size from the cumulative
                // pile chances. A golden pig overrides the amount to 2000 with the large pile
                // model, or to 3000 in the very large band.
                TextPig.gameObject.SetActive(true);
                GoldGained = 0;
                float chanceTinyGold = pBank.CTinyGoldPile;
                float chanceSmallGold = pBank.CSmallGoldPile;
                float chanceMediumGold = pBank.CMediumGoldPile;
                float chanceLargeGold = pBank.CLargeGoldPile;
                float chanceVLargeGold = pBank.CVLargeGoldPile;

                TextPig.color = pBank.GoldColor;

               
        
                // Example with pile chances 40, 30, 20, 8 and 2: rolls 1-40 give tiny, 41-70
                // small, 71-90 medium, 91-98 large and 99-100 very large. A roll past the total
                // falls to the tiny branch at the end.
                int GoldBankRandom = Random.Range(1, 101);
                if (GoldBankRandom <= chanceTinyGold)
                {
                    GoldCountUp = true;
                    if(IsGolden)
                    {
                        LargeGoldObj.SetActive(true);
                        GoldGained = 2000;
                    }
                    else
                    {
                        TinyGoldObj.SetActive(true);
                        GoldGained = Random.Range(pBank.TinyGoldAmount[0], pBank.TinyGoldAmount[1]);
                    }
                }
                else if (GoldBankRandom <= (chanceTinyGold + chanceSmallGold))
                {
                    GoldCountUp = true;
                    if(IsGolden)
                    {
                        LargeGoldObj.SetActive(true);
                        GoldGained = 2000;
                    }
                    else
                    {
                        SmallGoldObj.SetActive(true);
                        GoldGained = Random.Range(pBank.SmallGoldAmount[0], pBank.SmallGoldAmount[1]);
                    }
                }
                else if (GoldBankRandom <= (chanceTinyGold + chanceSmallGold + chanceMediumGold))
                {
                    GoldCountUp = true;
                    if(IsGolden)
                    {
                        LargeGoldObj.SetActive(true);
                        GoldGained = 2000;
                    }
                    else
                    {
                        GoldGained = Random.Range(pBank.MediumGoldAmount[0], pBank.MediumGoldAmount[1]);
                        MediumGoldObj.SetActive(true);
                    }
                }
                else if (GoldBankRandom <= (chanceTinyGold + chanceSmallGold + chanceMediumGold + chanceLargeGold))
                {
                    GoldCountUp = true;
                    if(IsGolden)
                    {
                        LargeGoldObj.SetActive(true);
                        GoldGained = 2000;
                    }
                    else
                    {
                        LargeGoldObj.SetActive(true);
                        GoldGained = Random.Range(pBank.LargeGoldAmount[0], pBank.LargeGoldAmount[1]);
                    }
                }
                else if (GoldBankRandom <= (chanceTinyGold + chanceSmallGold + chanceMediumGold + chanceLargeGold + chanceVLargeGold))
                {
                    // The very large model shows in both cases; only the amount depends on
                    // IsGolden.
                    VLargerGoldObj.SetActive(true);
                    GoldCountUp = true;
                    if(IsGolden)
                    {
                        GoldGained = 3000;
                    }
                    else
                    {
                        GoldGained = Random.Range(pBank.VLargeGoldAmount[0], pBank.VLargeGoldAmount[1]);
                    }
                }
                else
                {
                    // Reached when the pile chances sum to less than the roll; a golden pig still
                    // gets 2000 here.
                    TinyGoldObj.SetActive(true);
                    GoldCountUp = true;
                    if(IsGolden)
                    {
                        GoldGained = 2000;
                    }
                    else
                    {
                        GoldGained = Random.Range(pBank.TinyGoldAmount[0], pBank.TinyGoldAmount[1]);
                    }
                }
                

            }
            
            else if (PigRandom <= chanceGold + chanceToken + chanceItem)
            {
                // Item band: a third roll from 1 to 100 chooses a zapper, a power shot or, for the
                // rest, a supply crate.
                TextPig.gameObject.SetActive(true);

                float chanceZapper = pBank.CZapper;
                float chancePowerShot = pBank.CPowerShot;
                // Early pigs force the item. GMPig 1 or the supply-crate daily flag, which is
                // cleared here, gives a supply crate; GMPig 2 gives a zapper and GMPig 3 a power
                // shot.
                if (GameMemory.GMPig == 1 || isAmmoCrateDaily)
                {
                    isAmmoCrateDaily = false;
                    chanceZapper = 0;
                    chancePowerShot = 0;
                }
                if (GameMemory.GMPig == 2)
                {
                    chanceZapper = 100;
                    chancePowerShot = 0;
                }
                if (GameMemory.GMPig == 3)
                {
                    chanceZapper = 0;
                    chancePowerShot = 100;
                }

                int ItemBankRandom = Random.Range(1, 101);
                if (ItemBankRandom <= chanceZapper)
                {
                    TextPig.GetComponent<Localize>().SetTerm("Items/ShopItems/Zapper");

                    ZapperObj.SetActive(true);

                    // A golden pig doubles the grant to 2, otherwise it is 1. The owned-zapper
                    // label is refreshed after either grant.
                    if(IsGolden)
                    {
                        int IntDoubleReward = 2;
                        GameMemory.BuyMetalAway(IntDoubleReward);
                        TextPig.text = IntDoubleReward + " x " + TextPig.text;
						Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Item Gain", 
                        "none", IntDoubleReward, "Metal Zapper", "Piggy Bank", "none", "0", "Metal Zapper", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                    }
                    else
                    {
						Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Item Gain", 
                        "none", 1, "Metal Zapper", "Piggy Bank", "none", "0", "Metal Zapper", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                        TextPig.text = 1 + " x "  + TextPig.text;
                        GameMemory.BuyMetalAway(1);
                    }

                    MasterMenu.MetalZappersOwned.text = GameMemory.MetalAway.ToString();
                }
                else if (ItemBankRandom <= (chanceZapper + chancePowerShot))
                {
                    TextPig.GetComponent<Localize>().SetTerm("Items/ShopItems/Power Shot");
                    PowerAmmoObj.SetActive(true);

                    if(IsGolden)
                    {
                        int IntDoubleReward = 2;
                        GameMemory.BuyPowerAmmo(IntDoubleReward);
                        TextPig.text = IntDoubleReward + " x " + TextPig.text;
						Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Item Gain", 
                        "none", IntDoubleReward, "PowerShot", "Piggy Bank", "none", "0", "PowerShot", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                    }
                    else
                    {
                        TextPig.text = 1 + " x "  + TextPig.text;
                        GameMemory.BuyPowerAmmo(1);
						Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Item Gain", 
                        "none", 1, "PowerShot", "Piggy Bank", "none", "0", "PowerShot", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                    }

                    MasterMenu.PowerShotsOwned.text = GameMemory.PowerAmmo.ToString();
                }
                else
                {
                    // Rolls above the zapper and power-shot bands combined give supply crates.
                    TextPig.GetComponent<Localize>().SetTerm("Menu/Store/Supply Crates");
                    AmmoCrateObj.SetActive(true);
                    if(IsGolden)
                    {
                        int IntDoubleReward = 2;
                        GameMemory.BuyBallPouch(IntDoubleReward);
						Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Item Gain", 
                        "none", IntDoubleReward, "Supply Crate", "Piggy Bank", "none", "0", "Supply Crate", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                    TextPig.text = IntDoubleReward + " x " + TextPig.text;
                    }
                    else
                    {
                        TextPig.text = 1 + " x "  + TextPig.text;
						Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Item Gain", 
                        "none", 1, "Supply Crate", "Piggy Bank", "none", "0", "Supply Crate", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
                    GameMemory.BuyBallPouch(1);
                    }
                }

                TextPig.color = pBank.ItemColor;
            }

            // Marks the reward as on show until AnimationDone runs.
            ShowOff = true;

            // Only gold rolls start the count-up. Its label term carries the placeholder that
            // GoldCounting replaces on the first tick.
            if(GoldCountUp)
            {
            ReplacingThis = "{GOLD_LOOT}";
            GoldCurCount = 0;
            GoldCountUp = false;
            TextPig.GetComponent<Localize>().SetTerm("Items/PiggyBankRewards/GoldLoot");
            InvokeRepeating("GoldCounting", 0, 0.05f);
            }
            // Lets the reward tweens play before EndClick appears and the pig count is
            // decremented.
            Invoke("AnimationDone", .5f);
        }
    }

    /// <summary>
    /// Called every 0.05 seconds by InvokeRepeating. Each tick writes the current count over the
    /// number written before it in TextPig, then adds (int)(GoldGained / 40). Once the count
    /// reaches GoldGained it is clamped, the repeat is cancelled and the coins are paid; this last
    /// tick still writes the exact total.
    /// </summary>
    void GoldCounting()
    {
        NumberFormatInfo numberFormat = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
        numberFormat.NumberGroupSeparator = ".";
        numberFormat.NumberDecimalDigits = 0;

        // With GoldGained at 0, the first tick lands here: the repeat stops and nothing is paid.
        if (GoldCurCount >= GoldGained)
        {
            GoldCurCount = GoldGained;
            CancelInvoke("GoldCounting");

            if(GoldGained != 0)
            {
                GameMemory.FreeCoin(GoldGained);
					Playscape.Analytics.Report.Instance.ReportWalletOperation(
                        Playscape.Analytics.Report.WalletOperation.ObtainItem, "Gold Gain", 
                        "none", GoldGained, "Gold Coins", "Piggy Bank", "none", "0", "Gold", Playscape.Analytics.Report.WalletResult.Success, string.Empty);
            }
        }

        // ReplacingThis holds the text written on the previous tick, at first the placeholder, so
        // replacing it swaps in the new number. Remembering the new string keeps the chain going.
        var converted = TextPig.text;
        var toReplaceWith = GoldCurCount.ToString();
        converted = converted.Replace(ReplacingThis, toReplaceWith);
        ReplacingThis = toReplaceWith;
        TextPig.text = converted;

        // Example: 250 gold steps by 6 per tick (250 / 40 = 6.25, truncated), so the label shows
        // 0, 6, 12 … 246, and then 252 is clamped to 250 on the 43rd tick.
        GoldCurCount += (int)(GoldGained / 40.000f);
    }

    /// <summary>
    /// Runs half a second after a hit or a direct reward. It counts that pig off, removes the pig
    /// button, shows EndClick and sets ReadyForNext so that CheckIfPig can proceed.
    /// </summary>
    void AnimationDone()
    {
        AmountOfPigs--;
        PigButton.SetActive(false);
        EndClick.SetActive(true);
        ShowOff = false;
        ReadyForNext = true;
    }
}
