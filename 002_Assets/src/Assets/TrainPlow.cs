/*
 * Handles the plow's trigger contacts by deciding what kind of object was hit and applying its
 * reward and removal. Colliders with a PickUp component add to lifetime and per-run GameMemory
 * counters and, for gold piles and power shots, give their reward before being destroyed; time
 * bobbles are only destroyed. Any other collider not tagged Proj or Roof pays coins, is hidden
 * behind a puff particle by a branch chosen from its cow or block components, and adds to the
 * driven-over totals. Proj-tagged colliders vanish only when ProjVanish is set, and
 * NinjaStar-tagged ones are ignored.
 */
using UnityEngine;
using System.Collections;

public class TrainPlow : MonoBehaviour {
	public GameObject ParticlePuff;
	public GameObject ParticlePuffNG;
	public bool ProjVanish =false;
	public GameObject PowerShotParticle;
	public GameObject PowerShotParticle2;
	public static int GoldGained;
	
	/// <summary>
	/// The PickUp test comes before any tag test, so a pickup carrying the Proj or Roof tag is
	/// still handled as a pickup; a PickUp of a type matched by none of the three branches is
	/// counted but left in place.
	/// </summary>
	void OnTriggerEnter(Collider coll) {
		if(coll.tag.Equals("NinjaStar")){
			return;
		}
		if(coll.collider.GetComponent<PickUp>() != null){
			GameMemory.GMDrivenOver++;
			GameMemory.GMDrivenOver1Run++;
			
			GameMemory.GMPickupAll++;
			GameMemory.GMPickup1Run++;
			
			if(coll.collider.GetComponent<PickUp>().ItemPickedUp == PickUp.ItemsToPickup.goldpile){
				
				// The popup and analytics show CoinGain times GoldDoubleBought, e.g. 100 × 2 =
				// 200.
				int CoinGain=100;
				
				GameMemory.GMPickupGP++;
				GameMemory.GMPickupGP1Run++;
				
				SoundMusic.PlayEffect(SoundMusic.EffectType.PickUpGold);
				GameMemory.GetCoinNoSound(CoinGain);
				Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.GainFromReward,"Gold Coin","none",(CoinGain*GameMemory.GoldDoubleBought),"Gold Coins","Gold Stack","none","0","Gold Stack",Playscape.Analytics.Report.WalletResult.Success,"");
				
				// Places the number 2 units along the hit object's up axis and 10 units along the
				// wagon camera's forward axis.
				Vector3 PopupNumLoc = coll.transform.position + (coll.transform.up * 2) + ((GUIMaster.WagonCam.gameObject.transform.forward * 10)/1);
				PopUpNumberSystem.GoldNumber(PopupNumLoc, (CoinGain*GameMemory.GoldDoubleBought));
				Destroy(coll.collider.gameObject);
				TalkingSheep.SendSheepIn(TalkingSheep.TalkCases.GoldGot);
				
			}
			else if(coll.collider.GetComponent<PickUp>().ItemPickedUp == PickUp.ItemsToPickup.timebobble){
				Destroy(coll.collider.gameObject);
			}
			else if(coll.collider.GetComponent<PickUp>().ItemPickedUp == PickUp.ItemsToPickup.powershot){
				Playscape.Analytics.Report.Instance.ReportEvent("Collected Powershot Ingame");
				
				GameMemory.GMPickupPS++;
				GameMemory.GMPickupPS1Run++;
				
				SoundMusic.PlayEffect(SoundMusic.EffectType.PickUpPower);
				if(PowerShotParticle!=null){
					PowerShotParticle.SetActive(true);
				}
				if(PowerShotParticle2!=null){
					PowerShotParticle2.SetActive(true);
				}
				// If neither shot is active the power shot starts now, otherwise it is queued as
				// the next one; the ammo counter rises either way.
				if(ProjActivation.PowerShotON == false && ProjActivation.ShotON == false){
					ProjActivation.PowerShotON=true;
					GameMemory.GMPowerAmmoUsed++;
				}
				else{
					ProjActivation.NextPowerShotON=true;
					GameMemory.GMPowerAmmoUsed++;
				}
				Destroy(coll.collider.gameObject);
				TalkingSheep.SendSheepIn(TalkingSheep.TalkCases.PowerGot);
			}
			
			// Signed-in players unlock the achievement directly; otherwise its id is appended
			// once, comma-terminated, to a PlayerPrefs list and ReadAchievementsOnce is reset to
			// 0.
			if(GameMemory.GMDrivenOver>=5000){
				if(GameMemory.AndroidIsSignedIn==1){
					Prime31.PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);
				}
				else if(!PlayerPrefs.GetString("AndAchiementList").Contains("YOUR_ACHIEVEMENT_ID,")){
					PlayerPrefs.SetInt("ReadAchievementsOnce", 0);
					PlayerPrefs.SetString("AndAchiementList",PlayerPrefs.GetString("AndAchiementList")+"YOUR_ACHIEVEMENT_ID,");
				}
			}
			
			
		}
		else if(!coll.tag.Equals("Proj") && !(coll.tag.Equals("Roof"))){
			// One coin per object, five when the chosen sheep is "Thor"; the popup and report
			// again multiply this by GoldDoubleBought.
			int CoinGain=1;
			
			if(GameMemory.WhichSheep.Equals("Thor")){
				CoinGain=5;
			}
			
			GameMemory.GetCoin(CoinGain);
			
			Playscape.Analytics.Report.Instance.ReportWalletOperation(Playscape.Analytics.Report.WalletOperation.GainFromReward,"Gold Gain","none",(CoinGain*GameMemory.GoldDoubleBought),"Gold Coins","Train Plow","none","0","Collided with Object Gold",Playscape.Analytics.Report.WalletResult.Success,"");
			
			Vector3 PopupNumLoc = coll.transform.position + (coll.transform.up * 2) + ((GUIMaster.WagonCam.gameObject.transform.forward * 10)/1);
			PopUpNumberSystem.GoldNumber(PopupNumLoc, (CoinGain*GameMemory.GoldDoubleBought));
			
			// Rocket cows count toward GMRockCowPlayer only once, tracked by HasBeenPlayed on
			// either the parent Rocket or the spawner's RocketCowHolder.
			if(coll.transform.root.GetComponent<CowSpawner>() != null){
				if(coll.transform.root.GetComponent<CowSpawner>().ThisCow == CowSpawner.CowType.RocketCow){
					if(coll.transform.parent.GetComponent<Rocket>() != null && coll.transform.parent.GetComponent<Rocket>().HasBeenPlayed==false){
						coll.transform.parent.GetComponent<Rocket>().HasBeenPlayed=true;
						
						GameMemory.GMRockCowPlayer++;
					}
					else if(coll.transform.root.GetComponent<CowSpawner>().Cow.GetComponent<RocketCowHolder>() != null && coll.transform.root.GetComponent<CowSpawner>().Cow.GetComponent<RocketCowHolder>().RCS.HasBeenPlayed==false){
						coll.transform.root.GetComponent<CowSpawner>().Cow.GetComponent<RocketCowHolder>().RCS.HasBeenPlayed=true;
						
						GameMemory.GMRockCowPlayer++;
					}
					if(coll.transform.parent.GetComponent<Rocket>() != null){
						Instantiate(ParticlePuff, coll.gameObject.transform.position, Quaternion.identity);
						coll.transform.parent.GetComponent<Rocket>().gameObject.SetActive(false);
					}
					else if(coll.transform.parent.name.Equals("Cow")){
						Instantiate(ParticlePuff, coll.gameObject.transform.position, Quaternion.identity);
						coll.transform.root.GetComponent<CowSpawner>().Cow.GetComponent<RocketCowHolder>().RC.GetComponent<Rocket>().Board.SetActive(false);
					}
				}
				else{
					// Other cow types are reset before their whole root is deactivated.
					Instantiate(ParticlePuff, coll.gameObject.transform.position, Quaternion.identity);
					coll.transform.root.GetComponent<CowSpawner>().ResetTheCow();
					coll.transform.root.gameObject.SetActive(false);
				}
			}
			else if(coll.GetComponent<RocketCowHolder>() != null){
				
				if(coll.GetComponent<RocketCowHolder>().RCS.HasBeenPlayed==false){
					coll.GetComponent<RocketCowHolder>().RCS.HasBeenPlayed=true;
					
					GameMemory.GMRockCowPlayer++;
				}
				Instantiate(ParticlePuff, coll.gameObject.transform.position, Quaternion.identity);
				// Under a "Cow" parent the plumes and board are hidden one by one; otherwise the
				// whole RC object is deactivated.
				if(coll.transform.parent.name.Equals("Cow")){
					if(coll.GetComponent<RocketCowHolder>().RCS.Plume1 != null){
						coll.GetComponent<RocketCowHolder>().RCS.Plume1.gameObject.SetActive(false);
					}
					if(coll.GetComponent<RocketCowHolder>().RCS.Plume2 != null){
						coll.GetComponent<RocketCowHolder>().RCS.Plume2.gameObject.SetActive(false);
					}
					if(coll.GetComponent<RocketCowHolder>().RCS.Board != null){
						coll.GetComponent<RocketCowHolder>().RCS.Board.SetActive(false);
					}
				}
				else{
					coll.GetComponent<RocketCowHolder>().RC.SetActive(false);
				}
			}
			else if(coll.GetComponent<CashCowHolder>() != null){
				Instantiate(ParticlePuff, coll.GetComponent<CashCowHolder>().CCH.gameObject.transform.position, Quaternion.identity);
				// The CowSpawner is looked up two levels above the CCH object, and that spawner
				// object is the one deactivated.
				coll.GetComponent<CashCowHolder>().CCH.gameObject.transform.parent.parent.GetComponent<CowSpawner>().ResetTheCow();
				coll.GetComponent<CashCowHolder>().CCH.gameObject.transform.parent.parent.gameObject.SetActive(false);
			}
			else if(coll.GetComponent<CowSpawner>() != null){
				Instantiate(ParticlePuff, coll.gameObject.transform.position, Quaternion.identity);
				coll.GetComponent<CowSpawner>().ResetTheCow();
				coll.gameObject.SetActive(false);
			}
			else if(coll.GetComponent<CowAnimation>() != null){
				Instantiate(ParticlePuff, coll.gameObject.transform.position, Quaternion.identity);
				coll.transform.parent.transform.parent.GetComponent<CowSpawner>().ResetTheCow();
				coll.transform.parent.transform.parent.gameObject.SetActive(false);
			}
			else if(coll.transform.name.Equals("ExplosionCow") && coll.GetComponent<GoldOn>().GoldBlown!=true){
				coll.GetComponent<GoldOn>().blowG();
				Instantiate(ParticlePuff, coll.gameObject.transform.position, Quaternion.identity);
				coll.gameObject.SetActive(false);
			}
			else{
				// A goal block adds to the toppled and per-run block counts only while both of its
				// flags are still false.
				if(coll.GetComponent<goalCubeD>() != null && coll.GetComponent<goalCubeD>().counted==false && coll.GetComponent<goalCubeD>().countDestroyed == false){
					CheckingBlocks.NumOfBlocksToppled+=1;
					GameMemory.BlocksSinceRunStart++;
				}
				Instantiate(ParticlePuff, coll.gameObject.transform.position, Quaternion.identity);
				coll.gameObject.SetActive(false);
			}
			
			// Every non-pickup branch above reaches these counters and the 5000 achievement check.
			GameMemory.GMDrivenOver++;
			GameMemory.GMDrivenOver1Run++;
			
			SoundMusic.PlayEffect(SoundMusic.EffectType.DriveOver);
			if(GameMemory.GMDrivenOver>=5000){
				if(GameMemory.AndroidIsSignedIn==1){
					Prime31.PlayGameServices.unlockAchievement("YOUR_ACHIEVEMENT_ID", true);
				}
				else if(!PlayerPrefs.GetString("AndAchiementList").Contains("YOUR_ACHIEVEMENT_ID,")){
					PlayerPrefs.SetInt("ReadAchievementsOnce", 0);
					PlayerPrefs.SetString("AndAchiementList",PlayerPrefs.GetString("AndAchiementList")+"YOUR_ACHIEVEMENT_ID,");
				}
			}
			
			
		}
		else if(ProjVanish==true && coll.tag.Equals("Proj")){
			SoundMusic.PlayEffect(SoundMusic.EffectType.BallGone);
			Instantiate(ParticlePuffNG, coll.gameObject.transform.position, Quaternion.identity);
			if(coll.GetComponent<BallDisappear>() != null){
				coll.GetComponent<BallDisappear>().Vanish();
			}
			else if(coll.GetComponent<BallExplode>() != null){
				coll.GetComponent<BallExplode>().Vanish();
			}
			else if(coll.GetComponent<BallGrow>() != null){
				coll.GetComponent<BallGrow>().Vanish();
			}
		}
	}
	
}
