/*
 * Runs the upgrade shop for eight tanks by matching a string key against a chain of independent if
 * blocks. Tab keys such as "t3speed" hide every Upgrade_Items panel and show one; for tanks 2 to 8
 * the tab first checks that tank's is_tankNunlock flag and shows upgradeToUnlocktext if it is
 * false. Purchase keys take a fixed price off totalAmount, write the result to the "coins"
 * PlayerPrefs entry, reload Coins and coinsText, and store a level number under a per-tank stat
 * key. While hasCPDisplayed is 2, tank 1's tabs and first-tier purchases also step the tutorial
 * through ObjsForMainTut and ArrowsForTut. Button and upgrade sounds play only when
 * othersound.slidval is above zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public partial class MainManager : MonoBehaviour {

	
	/// <summary>
	/// Takes the key sent by a shop button and runs the block whose literal matches it. No key
	/// string appears twice and no block returns early, so at most one block's body runs per call
	/// and an unknown key does nothing. Tab keys follow the pattern "t&lt;tank&gt;&lt;stat&gt;",
	/// and purchase keys follow "&lt;stat&gt;T&lt;tank&gt;&lt;tier&gt;000", except for tank 1,
	/// whose purchase keys spell the stat out in full.
	/// </summary>
	public void AllUpgrades(string key)
	{
		// Opens tank 1's armour panel. Tank 1 has no unlock check, so this tab opens whatever the
		// unlock flags hold.
		if (key == "t1armor") {

			// Hides every panel first so that exactly one panel is visible after the next line,
			// whichever panel was open before.
			foreach (GameObject go in Upgrade_Items) {
				go.SetActive (false);

			}

			// Panels are laid out four per tank in the order armour, attack, speed, fire speed, so
			// the index is 4 × (tank − 1) + stat. For tank 1 armour that gives 4 × 0 + 0 = 0.
			// Upgrade_Items must hold at least 32 entries for the tank 8 tabs further down.
			Upgrade_Items [0].SetActive (true);
			// A hasCPDisplayed value of 2 marks the tutorial as running. Only the tank 1 tabs and
			// the tank 1 first-tier purchases read this value.
			if (PlayerPrefs.GetInt ("hasCPDisplayed") == 2) {
				// Tutorial step: arrow 4 is hidden and arrow 5 is shown, and hints 5 and 6 appear.
				// The next step, in armour1000, hides these again.
				ArrowsForTut[4].SetActive(false);
				ArrowsForTut [5].SetActive (true);
				ObjsForMainTut [5].SetActive (true);
				ObjsForMainTut [6].SetActive (true);
			}
			// Every block ends with this volume check. Tabs play SoundGame.Button and purchases
			// play SoundGame.Upgrade; a slider value of 0 or less keeps the shop silent.
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}

		}
		// First armour tier for tank 1. The price is 1000 coins and the stored level is 1.
		if (key == "armour1000") {	

			// The stored balance must be strictly greater than the price. With exactly 1000 coins
			// the branch is skipped and nothing is charged, but the upgrade sound below still
			// plays.
			if (PlayerPrefs.GetInt ("coins") > 1000) {


				// The deduction starts from the totalAmount field, not from the PlayerPrefs value
				// just checked. totalAmount must therefore already match the stored balance; for
				// example, 1200 coins becomes 200.
				totalAmount = totalAmount - 1000;

				// Writes the new balance back so that it persists. The next purchase check reads
				// this entry.
				PlayerPrefs.SetInt ("coins", totalAmount);

				// Reads the value back so that Coins and the on-screen text show exactly what was
				// stored.
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				// Tank 1 armour levels go into the "Armour" key as 1, 2 and 3. Nothing here reads
				// the level already stored, so pressing the same key again while coins last
				// charges again and rewrites the same value.
				PlayerPrefs.SetInt ("Armour", 1);	
				// Tutorial step after the first armour purchase: hints 4 to 6 and arrow 5 are
				// hidden, and hint 7, arrow 6 and hint 8 are shown, which leads toward the attack
				// tab.
				if (PlayerPrefs.GetInt ("hasCPDisplayed") == 2) {
					ObjsForMainTut [4].SetActive (false);
					ObjsForMainTut [5].SetActive (false); 
					ObjsForMainTut [6].SetActive (false);
					ArrowsForTut [5].SetActive (false);
					ObjsForMainTut [7].SetActive (true);
					ArrowsForTut [6].SetActive (true);
					ObjsForMainTut [8].SetActive (true);
				}
			}
			// This check sits outside the coin check, so the upgrade sound plays on every press of
			// this key, whether or not a purchase happened.
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}		

		
		
		}
		 
		// The key ends in 2000, but the price deducted is 1500. A balance of 1600 passes the check
		// and leaves 100.
		if (key == "armour2000") {
		

			// The second and third tiers never touch the tutorial objects, even while
			// hasCPDisplayed is 2.
			if (PlayerPrefs.GetInt ("coins") > 1500) {

				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();

				// Level 2 for tank 1 armour. Nothing requires level 1 to be stored first, so tiers
				// can be bought in any order and the last purchase decides the stored value.
				PlayerPrefs.SetInt ("Armour", 2);		


			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}		
			
		}
		// The key ends in 3000, but the price is 2000. The stored level becomes 3.
		if (key == "armour3000") {
		

			// A balance of 2000 exactly fails this check; 2001 passes and leaves 1.
			if (PlayerPrefs.GetInt ("coins") > 2000) {

				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				// Tier 3 of tank 1 writes 3, the highest value for the "Armour" key.
				PlayerPrefs.SetInt ("Armour", 3);		




			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
		
		
		}

		// Opens tank 1's attack panel, which is index 1 by the same four-per-tank layout.
		if (key == "t1attack") {
						foreach (GameObject go in Upgrade_Items) {
								go.SetActive (false);

						}

						// Index 4 × 0 + 1 = 1.
						Upgrade_Items [1].SetActive (true);
						// Tutorial step: hint 9 appears, and the pointer moves from arrow 6 to
						// arrow 7, which marks the attack purchase.
						if (PlayerPrefs.GetInt ("hasCPDisplayed") == 2) {
						ObjsForMainTut [9].SetActive (true); 
						ArrowsForTut [6].SetActive (false);
						ArrowsForTut [7].SetActive (true);
						}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}	
				}
		// First attack tier for tank 1 at 1000 coins. Unlike armour1000, this block runs the
		// tutorial step before it stores the level.
		if (key == "attack1000") {
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
		

					// Tutorial step after the attack purchase: hints 7 to 9 and arrow 7 are
					// hidden, and hint 10, arrow 8 and hint 11 are shown, which leads toward the
					// speed tab.
					if (PlayerPrefs.GetInt ("hasCPDisplayed") == 2) {
						ObjsForMainTut [7].SetActive (false);
						ObjsForMainTut [8].SetActive (false); 
						ObjsForMainTut [9].SetActive (false);
						ArrowsForTut [7].SetActive (false);
						ObjsForMainTut [10].SetActive (true);
						ArrowsForTut [8].SetActive (true);
					ObjsForMainTut [11].SetActive (true);

				}
				// Tank 1 attack levels go into "Attack" as 1, 2 and 3.
				PlayerPrefs.SetInt ("Attack", 1);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		
		// Second attack tier for tank 1: 1500 coins and level 2.
		if (key == "attack2000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				// Overwrites whatever "Attack" held, including a higher tier bought earlier.
				PlayerPrefs.SetInt ("Attack", 2);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third attack tier for tank 1: 2000 coins and level 3.
		if (key == "attack3000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				// Level 3 is the top value written for the "Attack" key.
				PlayerPrefs.SetInt ("Attack", 3);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Opens tank 1's speed panel, which is index 2.
		if (key == "t1speed") {
						foreach (GameObject go in Upgrade_Items) {
								go.SetActive (false);
						}
						// Index 4 × 0 + 2 = 2.
						Upgrade_Items [2].SetActive (true);
						// Tutorial step: hint 12 appears, and the pointer moves from arrow 8 to
						// arrow 9.
						if (PlayerPrefs.GetInt ("hasCPDisplayed") == 2) {
						ObjsForMainTut [12].SetActive (true);
						ArrowsForTut [8].SetActive (false);
						ArrowsForTut [9].SetActive (true);
						}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}	
		}
		// First speed tier for tank 1 at 1000 coins. Here the level is stored before the tutorial
		// step, the same order as armour1000.
		if (key == "speed1000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
			
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
		
				// Tank 1 speed levels go into "Speed" as 1, 2 and 3.
				PlayerPrefs.SetInt ("Speed", 1);		
				// Tutorial step after the speed purchase: hints 10 to 12 and arrow 9 are hidden,
				// and hint 13, arrow 10 and hint 14 are shown, which leads toward the fire speed
				// tab.
				if (PlayerPrefs.GetInt ("hasCPDisplayed") == 2) {
					ObjsForMainTut [10].SetActive (false); 
					ObjsForMainTut [11].SetActive (false);
					ObjsForMainTut [12].SetActive (false);
					ArrowsForTut [9].SetActive (false);
					ObjsForMainTut [13].SetActive (true);
					ArrowsForTut [10].SetActive (true);
					ObjsForMainTut [14].SetActive (true);
				}
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		
		// Second speed tier for tank 1: 1500 coins and level 2.
		if (key == "speed2000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();

				PlayerPrefs.SetInt ("Speed", 2);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third speed tier for tank 1: 2000 coins and level 3.
		if (key == "speed3000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				PlayerPrefs.SetInt ("Speed", 3);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}

		// Opens tank 1's fire speed panel, which is index 3, the last of tank 1's four panels.
		if (key == "t1firespeed") {
						foreach (GameObject go in Upgrade_Items) {
								go.SetActive (false);

						}

						// Index 4 × 0 + 3 = 3.
						Upgrade_Items [3].SetActive (true);
						// Tutorial step: hint 15 appears, and the pointer moves from arrow 10 to
						// arrow 11.
						if (PlayerPrefs.GetInt ("hasCPDisplayed") == 2) {
						ObjsForMainTut [15].SetActive (true);
						ArrowsForTut [10].SetActive (false);
						ArrowsForTut [11].SetActive (true);
						}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}	
				}
		// First fire speed tier for tank 1 at 1000 coins. It is the last tutorial purchase in this
		// chain.
		if (key == "firespeed1000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				// Tank 1 fire speed levels go into "FireSpeed" as 1, 2 and 3.
				PlayerPrefs.SetInt ("FireSpeed", 1);		

				// Final shop tutorial step: hints 13 to 15 and arrow 11 are cleared, and hint 16,
				// arrow 12 and hints 20 and 21 are shown. Hints 17 to 19 are skipped here.
				if (PlayerPrefs.GetInt ("hasCPDisplayed") == 2) {
					ObjsForMainTut [13].SetActive (false);
					ArrowsForTut [11].SetActive (false);
					ObjsForMainTut [14].SetActive (false);
					ObjsForMainTut [15].SetActive (false);
					ObjsForMainTut [16].SetActive (true);
					ArrowsForTut [12].SetActive (true);
					ObjsForMainTut [20].SetActive (true);
					ObjsForMainTut [21].SetActive (true);
						 
						// Sets the "missionbtn" flag to 1 in PlayerPrefs. This happens only when
						// this purchase succeeds while the tutorial is running.
						PlayerPrefs.SetInt("missionbtn",1);

						 
				}
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		
		// Second fire speed tier for tank 1: 1500 coins and level 2.
		if (key == "firespeed2000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				PlayerPrefs.SetInt ("FireSpeed", 2);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third fire speed tier for tank 1: 2000 coins and level 3.
		if (key == "firespeed3000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				PlayerPrefs.SetInt ("FireSpeed", 3);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}

		// Tank 2 armour tab. From tank 2 onward, every tab first checks its tank's unlock flag.
		if (key == "t2armor") {

						
						// When the tank is unlocked, the panels are swapped and the unlock prompt
						// is hidden.
						if (is_tank2unlock) {
			
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 1 + 0 = 4.
				Upgrade_Items [4].SetActive (true);	
				// Hides the prompt that a locked tab may have shown earlier.
				upgradeToUnlocktext.SetActive(false);
						}
						else if(!is_tank2unlock)
						{
				// This branch covers every case where the flag is false. The panels are left as
				// they were and only the prompt is shown, so the panel of the previously viewed
				// tank stays visible under it.
				upgradeToUnlocktext.SetActive(true);

						}
			// The button sound plays for both locked and unlocked tabs.
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}			
				}
			// Purchase keys are not gated by is_tank2unlock, so this block charges and stores a
			// level whether or not tank 2 is unlocked.
			if (key == "arT21000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				// Tank 2 uses the key "Armour1", and its levels continue the count at 4, 5 and 6.
				// The rule is 3 × (tank − 1) + tier: here 3 × 1 + 1 = 4.
				PlayerPrefs.SetInt ("Armour1", 4);		
				
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second armour tier for tank 2: 1500 coins, and 3 × 1 + 2 = 5.
		if (key == "arT22000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Armour1", 5);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third armour tier for tank 2: 2000 coins and level 6.
		if (key == "arT23000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
				
				// A balance of 2500 passes the check and leaves 500 before this write.
				PlayerPrefs.SetInt ("Armour1", 6);		
				
				
				
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}
		
		// Tank 2 attack tab, with the same unlock check as its armour tab.
		if (key == "t2attack") {
			if (is_tank2unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 1 + 1 = 5.
				Upgrade_Items [5].SetActive (true);
				upgradeToUnlocktext.SetActive(false);	
			}
			else if(!is_tank2unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}	
		}
		// First attack tier for tank 2 under "Attack1": 1000 coins and level 4.
		if (key == "atT21000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				// Levels 4 to 6 are the only values this file writes to "Attack1".
				PlayerPrefs.SetInt ("Attack1", 4);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second attack tier for tank 2: 1500 coins and level 5.
		if (key == "atT22000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();

				PlayerPrefs.SetInt ("Attack1", 5);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third attack tier for tank 2: 2000 coins and level 6.
		if (key == "atT23000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				PlayerPrefs.SetInt ("Attack1", 6);		
				
				

				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
		}
		
		// Tank 2 speed tab.
		if (key == "t2speed") {
			if (is_tank2unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 1 + 2 = 6.
				Upgrade_Items [6].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank2unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}	
		}
		// First speed tier for tank 2 under "Speed1": 1000 coins and level 4.
		if (key == "spT21000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				// The stored number combines tank and tier, so a reader can recover the tier as
				// value − 3 × (tank − 1); for example, 4 − 3 gives tier 1.
				PlayerPrefs.SetInt ("Speed1", 4);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second speed tier for tank 2: 1500 coins and level 5.
		if (key == "spT22000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();

				PlayerPrefs.SetInt ("Speed1", 5);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third speed tier for tank 2: 2000 coins and level 6.
		if (key == "spT23000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				PlayerPrefs.SetInt ("Speed1", 6);		
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}

		// Tank 2 fire speed tab.
		if (key == "t2firespeed") {
			if (is_tank2unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
				}
				
				// Index 4 × 1 + 3 = 7, the last of tank 2's panels.
				Upgrade_Items [7].SetActive (true);
				upgradeToUnlocktext.SetActive(false);	
			}
			else if(!is_tank2unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}	
		}
		// First fire speed tier for tank 2 under "FireSpeed1": 1000 coins and level 4. No tutorial
		// step or "missionbtn" write happens past tank 1.
		if (key == "fsT21000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("FireSpeed1", 4);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second fire speed tier for tank 2: 1500 coins and level 5.
		if (key == "fsT22000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
				
				
				PlayerPrefs.SetInt ("FireSpeed1", 5);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third fire speed tier for tank 2: 2000 coins and level 6.
		if (key == "fsT23000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
				
				
				PlayerPrefs.SetInt ("FireSpeed1", 6);		
				
				
				
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}

		// Tank 3 armour tab, gated by is_tank3unlock.
		if (key == "t3armor") {
			if (is_tank3unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 2 + 0 = 8.
				Upgrade_Items [8].SetActive (true);
				upgradeToUnlocktext.SetActive(false);	
			}
			else if(!is_tank3unlock)
			{
				// A locked tank 3 shows the same shared prompt object as the other locked tanks.
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}			
		}
		// First armour tier for tank 3 under "Armour2". The key's digit is one less than the tank
		// number from tank 2 onward.
		if (key == "arT31000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				// 3 × 2 + 1 = 7.
				PlayerPrefs.SetInt ("Armour2", 7);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second armour tier for tank 3: 1500 coins and level 8.
		if (key == "arT32000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Armour2", 8);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third armour tier for tank 3: 2000 coins and level 9.
		if (key == "arT33000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				PlayerPrefs.SetInt ("Armour2", 9);		
				
				
				
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}
		
		// Tank 3 attack tab.
		if (key == "t3attack") {
			if (is_tank3unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 2 + 1 = 9.
				Upgrade_Items [9].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank3unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First attack tier for tank 3 under "Attack2": 1000 coins and level 7.
		if (key == "atT31000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Attack2", 7);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second attack tier for tank 3: 1500 coins and level 8.
		if (key == "atT32000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Attack2", 8);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third attack tier for tank 3: 2000 coins and level 9.
		if (key == "atT33000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				PlayerPrefs.SetInt ("Attack2", 9);		


			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Tank 3 speed tab.
		if (key == "t3speed") {
			if (is_tank3unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 2 + 2 = 10.
				Upgrade_Items [10].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank3unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First speed tier for tank 3 under "Speed2": 1000 coins and level 7.
		if (key == "spT31000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Speed2", 7);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second speed tier for tank 3: 1500 coins and level 8.
		if (key == "spT32000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();

				PlayerPrefs.SetInt ("Speed2", 8);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third speed tier for tank 3: 2000 coins and level 9.
		if (key == "spT33000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				PlayerPrefs.SetInt ("Speed2", 9);		

				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		
		// Tank 3 fire speed tab.
		if (key == "t3firespeed") {
			if (is_tank3unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
				}
				
				// Index 4 × 2 + 3 = 11.
				Upgrade_Items [11].SetActive (true);
				upgradeToUnlocktext.SetActive(false);	
			}
			else if(!is_tank3unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}	
		}
		// First fire speed tier for tank 3 under "FireSpeed2": 1000 coins and level 7.
		if (key == "fsT31000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
	
				PlayerPrefs.SetInt ("FireSpeed2", 7);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second fire speed tier for tank 3: 1500 coins and level 8.
		if (key == "fsT32000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
				

				PlayerPrefs.SetInt ("FireSpeed2", 8);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third fire speed tier for tank 3: 2000 coins and level 9.
		if (key == "fsT33000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
				

				PlayerPrefs.SetInt ("FireSpeed2", 9);		

				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		
		// Tank 4 armour tab, gated by is_tank4unlock.
		if (key == "t4armor") {
			if (is_tank4unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 3 + 0 = 12.
				Upgrade_Items [12].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank4unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First armour tier for tank 4 under "Armour3". The price is the same 1000 coins as for
		// tank 1; prices depend only on the tier, never on the tank.
		if (key == "arT41000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				// 3 × 3 + 1 = 10.
				PlayerPrefs.SetInt ("Armour3", 10);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second armour tier for tank 4: 1500 coins and level 11.
		if (key == "arT42000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();

				PlayerPrefs.SetInt ("Armour3", 11);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third armour tier for tank 4: 2000 coins and level 12.
		if (key == "arT43000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				PlayerPrefs.SetInt ("Armour3", 12);		

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}
		
		// Tank 4 attack tab.
		if (key == "t4attack") {
			if (is_tank4unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 3 + 1 = 13.
				Upgrade_Items [13].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank4unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First attack tier for tank 4 under "Attack3": 1000 coins and level 10.
		if (key == "atT41000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Attack3", 10);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second attack tier for tank 4: 1500 coins and level 11.
		if (key == "atT42000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();

				PlayerPrefs.SetInt ("Attack3", 11);

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third attack tier for tank 4: 2000 coins and level 12.
		if (key == "atT43000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				PlayerPrefs.SetInt ("Attack3", 12);		


			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}
		// Tank 4 speed tab.
		if (key == "t4speed") {
			if (is_tank4unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 3 + 2 = 14.
				Upgrade_Items [14].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank4unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First speed tier for tank 4 under "Speed3": 1000 coins and level 10.
		if (key == "spT41000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Speed3", 10);		

				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second speed tier for tank 4: 1500 coins and level 11.
		if (key == "spT42000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();

				PlayerPrefs.SetInt ("Speed3", 11);
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third speed tier for tank 4: 2000 coins and level 12.
		if (key == "spT43000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				PlayerPrefs.SetInt ("Speed3", 12);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
		}
		
		// Tank 4 fire speed tab.
		if (key == "t4firespeed") {
			if (is_tank4unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
				}
				
				// Index 4 × 3 + 3 = 15.
				Upgrade_Items [15].SetActive (true);
				upgradeToUnlocktext.SetActive(false);	
			}
			else if(!is_tank4unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}	
		}
		// First fire speed tier for tank 4 under "FireSpeed3": 1000 coins and level 10.
		if (key == "fsT41000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("FireSpeed3", 10);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second fire speed tier for tank 4: 1500 coins and level 11.
		if (key == "fsT42000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();

				PlayerPrefs.SetInt ("FireSpeed3", 11);
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third fire speed tier for tank 4: 2000 coins and level 12.
		if (key == "fsT43000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				PlayerPrefs.SetInt ("FireSpeed3", 12);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
		}

		// Tank 5 armour tab, gated by is_tank5unlock.
		if (key == "t5armor") {
			if (is_tank5unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 4 + 0 = 16.
				Upgrade_Items [16].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank5unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First armour tier for tank 5 under "Armour4": 1000 coins.
		if (key == "arT51000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				// 3 × 4 + 1 = 13.
				PlayerPrefs.SetInt ("Armour4", 13);	
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second armour tier for tank 5: 1500 coins, and 3 × 4 + 2 = 14.
		if (key == "arT52000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
			

				PlayerPrefs.SetInt ("Armour4", 14);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third armour tier for tank 5: 2000 coins and level 15.
		if (key == "arT53000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
			

				PlayerPrefs.SetInt ("Armour4", 15);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}
		
		// Tank 5 attack tab.
		if (key == "t5attack") {
			if (is_tank5unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 4 + 1 = 17.
				Upgrade_Items [17].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank5unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First attack tier for tank 5 under "Attack4": 1000 coins and level 13.
		if (key == "atT51000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Attack4", 13);

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second attack tier for tank 5: 1500 coins and level 14.
		if (key == "atT52000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
			


				PlayerPrefs.SetInt ("Attack4", 14);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third attack tier for tank 5: 2000 coins and level 15.
		if (key == "atT53000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
			

				
				PlayerPrefs.SetInt ("Attack4", 15);	
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}
		// Tank 5 speed tab.
		if (key == "t5speed") {
			if (is_tank5unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 4 + 2 = 18.
				Upgrade_Items [18].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank5unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First speed tier for tank 5 under "Speed4": 1000 coins and level 13.
		if (key == "spT51000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Speed4", 13);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second speed tier for tank 5: 1500 coins and level 14.
		if (key == "spT52000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();

				PlayerPrefs.SetInt ("Speed4", 14);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third speed tier for tank 5: 2000 coins and level 15.
		if (key == "spT53000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				PlayerPrefs.SetInt ("Speed4", 15);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}
		
		// Tank 5 fire speed tab.
		if (key == "t5firespeed") {
			if (is_tank5unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
				}
				
				// Index 4 × 4 + 3 = 19.
				Upgrade_Items [19].SetActive (true);
				upgradeToUnlocktext.SetActive(false);	
			}
			else if(!is_tank5unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}	
		}
		// First fire speed tier for tank 5 under "FireSpeed4": 1000 coins and level 13.
		if (key == "fsT51000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("FireSpeed4", 13);		
				

				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second fire speed tier for tank 5: 1500 coins and level 14.
		if (key == "fsT52000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
				

				PlayerPrefs.SetInt ("FireSpeed4", 14);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third fire speed tier for tank 5: 2000 coins and level 15.
		if (key == "fsT53000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
				

				PlayerPrefs.SetInt ("FireSpeed4", 15);		
				

				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}

		// Tank 6 armour tab, gated by is_tank6unlock.
		if (key == "t6armor") {
			if (is_tank6unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 5 + 0 = 20.
				Upgrade_Items [20].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank6unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First armour tier for tank 6 under "Armour5": 1000 coins.
		if (key == "arT61000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				// 3 × 5 + 1 = 16.
				PlayerPrefs.SetInt ("Armour5", 16);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second armour tier for tank 6: 1500 coins and level 17.
		if (key == "arT62000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
			

				PlayerPrefs.SetInt ("Armour5", 17);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third armour tier for tank 6: 2000 coins and level 18.
		if (key == "arT63000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
			

				PlayerPrefs.SetInt ("Armour5", 18);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}
		
		// Tank 6 attack tab.
		if (key == "t6attack") {
			if (is_tank6unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 5 + 1 = 21.
				Upgrade_Items [21].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank6unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First attack tier for tank 6 under "Attack5": 1000 coins and level 16.
		if (key == "atT61000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Attack5", 16);

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second attack tier for tank 6: 1500 coins and level 17.
		if (key == "atT62000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
			

				PlayerPrefs.SetInt ("Attack5", 17);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third attack tier for tank 6: 2000 coins and level 18.
		if (key == "atT63000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
			

				PlayerPrefs.SetInt ("Attack5", 18);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}

		// Tank 6 speed tab.
		if (key == "t6speed") {
			if (is_tank6unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 5 + 2 = 22.
				Upgrade_Items [22].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank6unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First speed tier for tank 6 under "Speed5": 1000 coins and level 16.
		if (key == "spT61000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Speed5", 16);		
				

				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second speed tier for tank 6: 1500 coins and level 17.
		if (key == "spT62000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
				

				PlayerPrefs.SetInt ("Speed5", 17);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third speed tier for tank 6: 2000 coins and level 18.
		if (key == "spT63000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
				

				PlayerPrefs.SetInt ("Speed5", 18);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}

		// Tank 6 fire speed tab.
		if (key == "t6firespeed") {
			if (is_tank6unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
				}
				
				// Index 4 × 5 + 3 = 23.
				Upgrade_Items [23].SetActive (true);
				upgradeToUnlocktext.SetActive(false);	
			}
			else if(!is_tank6unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}	
		}
		// First fire speed tier for tank 6 under "FireSpeed5": 1000 coins and level 16.
		if (key == "fsT61000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("FireSpeed5", 16);		
				

				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second fire speed tier for tank 6: 1500 coins and level 17.
		if (key == "fsT62000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
				

				PlayerPrefs.SetInt ("FireSpeed5", 17);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third fire speed tier for tank 6: 2000 coins and level 18.
		if (key == "fsT63000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				PlayerPrefs.SetInt ("FireSpeed5", 18);		
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
		}
		// Tank 7 armour tab, gated by is_tank7unlock.
		if (key == "t7armor") {
			if (is_tank7unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 6 + 0 = 24.
				Upgrade_Items [24].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank7unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First armour tier for tank 7 under "Armour6": 1000 coins.
		if (key == "arT71000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				// 3 × 6 + 1 = 19.
				PlayerPrefs.SetInt ("Armour6", 19);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second armour tier for tank 7: 1500 coins and level 20.
		if (key == "arT72000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
				

				PlayerPrefs.SetInt ("Armour6", 20);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third armour tier for tank 7: 2000 coins and level 21.
		if (key == "arT73000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
				

				PlayerPrefs.SetInt ("Armour6", 21);		

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}
		
		// Tank 7 attack tab.
		if (key == "t7attack") {
			if (is_tank7unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 6 + 1 = 25.
				Upgrade_Items [25].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank7unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First attack tier for tank 7 under "Attack6": 1000 coins and level 19.
		if (key == "atT71000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Attack6", 19);
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second attack tier for tank 7: 1500 coins and level 20.
		if (key == "atT72000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();

				PlayerPrefs.SetInt ("Attack6", 20);
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third attack tier for tank 7: 2000 coins and level 21.
		if (key == "atT73000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
				

				PlayerPrefs.SetInt ("Attack6", 21);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}
		// Tank 7 speed tab.
		if (key == "t7speed") {
			if (is_tank7unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 6 + 2 = 26.
				Upgrade_Items [26].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank7unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First speed tier for tank 7 under "Speed6": 1000 coins and level 19.
		if (key == "spT71000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Speed6", 19);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second speed tier for tank 7: 1500 coins and level 20.
		if (key == "spT72000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();

				PlayerPrefs.SetInt ("Speed6", 20);
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third speed tier for tank 7: 2000 coins and level 21.
		if (key == "spT73000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
				

				PlayerPrefs.SetInt ("Speed6", 21);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}
		
		// Tank 7 fire speed tab.
		if (key == "t7firespeed") {
			if (is_tank7unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
				}
				
				// Index 4 × 6 + 3 = 27.
				Upgrade_Items [27].SetActive (true);
				upgradeToUnlocktext.SetActive(false);	
			}
			else if(!is_tank7unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}	
		}
		// First fire speed tier for tank 7 under "FireSpeed6": 1000 coins and level 19.
		if (key == "fsT71000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("FireSpeed6", 19);		
				

				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second fire speed tier for tank 7: 1500 coins and level 20.
		if (key == "fsT72000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
				

				PlayerPrefs.SetInt ("FireSpeed6", 20);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third fire speed tier for tank 7: 2000 coins and level 21.
		if (key == "fsT73000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
				

				PlayerPrefs.SetInt ("FireSpeed6", 21);		
				

				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}
		
		// Tank 8 armour tab, gated by is_tank8unlock. It is the last tank this method handles.
		if (key == "t8armor") {
			if (is_tank8unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 7 + 0 = 28.
				Upgrade_Items [28].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank8unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First armour tier for tank 8 under "Armour7": 1000 coins.
		if (key == "arT81000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				// 3 × 7 + 1 = 22.
				PlayerPrefs.SetInt ("Armour7", 22);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second armour tier for tank 8: 1500 coins and level 23.
		if (key == "arT82000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
				

				PlayerPrefs.SetInt ("Armour7", 23);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third armour tier for tank 8: 2000 coins and level 24, the highest level value written
		// anywhere in this method.
		if (key == "arT83000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
				

				PlayerPrefs.SetInt ("Armour7", 24);		


			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}

		// Tank 8 attack tab.
		if (key == "t8attack") {
			if (is_tank8unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 7 + 1 = 29.
				Upgrade_Items [29].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank8unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First attack tier for tank 8 under "Attack7": 1000 coins and level 22.
		if (key == "atT81000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Attack7", 22);
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second attack tier for tank 8: 1500 coins and level 23.
		if (key == "atT82000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
				


				PlayerPrefs.SetInt ("Attack7", 23);	
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third attack tier for tank 8: 2000 coins and level 24.
		if (key == "atT83000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
				

				PlayerPrefs.SetInt ("Attack7", 24);		
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}
		// Tank 8 speed tab.
		if (key == "t8speed") {
			if (is_tank8unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
					
				}
				
				// Index 4 × 7 + 2 = 30.
				Upgrade_Items [30].SetActive (true);	
				upgradeToUnlocktext.SetActive(false);
			}
			else if(!is_tank8unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}		
		}
		// First speed tier for tank 8 under "Speed7": 1000 coins and level 22.
		if (key == "spT81000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("Speed7", 22);		
				

			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second speed tier for tank 8: 1500 coins and level 23.
		if (key == "spT82000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();
				

				PlayerPrefs.SetInt ("Speed7", 23);
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Third speed tier for tank 8: 2000 coins and level 24.
		if (key == "spT83000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 
				
				PlayerPrefs.SetInt ("Speed7", 24);		
				

				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
			
			
			
		}
		
		// Tank 8 fire speed tab, the last tab key.
		if (key == "t8firespeed") {
			if (is_tank8unlock) {
				foreach (GameObject go in Upgrade_Items) {
					go.SetActive (false);
				}
				
				// Index 4 × 7 + 3 = 31, the highest panel index used, so Upgrade_Items needs 32
				// entries.
				Upgrade_Items [31].SetActive (true);
				upgradeToUnlocktext.SetActive(false);	
			}
			else if(!is_tank8unlock)
			{
				upgradeToUnlocktext.SetActive(true);
				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Button);
			}	
		}
// First fire speed tier for tank 8 under "FireSpeed7": 1000 coins and level 22.
if (key == "fsT81000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1000) {
				
				
				totalAmount = totalAmount - 1000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				coinsText.text = Coins.ToString ();
				
				PlayerPrefs.SetInt ("FireSpeed7", 22);		
				

				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Second fire speed tier for tank 8: 1500 coins and level 23.
		if (key == "fsT82000") {
			
			if (PlayerPrefs.GetInt ("coins") > 1500) {
				
				totalAmount = totalAmount - 1500;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString ();

				PlayerPrefs.SetInt ("FireSpeed7", 23);
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		// Last purchase key: third fire speed tier for tank 8, costing 2000 coins and storing
		// level 24. Like every other purchase, it plays the upgrade sound even when the balance
		// check fails.
		if (key == "fsT83000") {
			
			if (PlayerPrefs.GetInt ("coins") > 2000) {
				
				totalAmount = totalAmount - 2000;
				
				PlayerPrefs.SetInt ("coins", totalAmount);
				
				Coins = PlayerPrefs.GetInt ("coins");
				
				coinsText.text = Coins.ToString (); 

				
				PlayerPrefs.SetInt ("FireSpeed7", 24);		

				
			}
			if (othersound.slidval > 0)
			{				
				SoundMenager.Singlton.PlaySound(SoundGame.Upgrade);
			}	
		}
		
	}
}
