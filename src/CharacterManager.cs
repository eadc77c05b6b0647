using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// Drives the four fixed customer slots named "character-1" to "character-4". A slot is free when
/// its x is below -6, the off-screen side.
/// </summary>
public class CharacterManager : MonoBehaviour {
	string CharacterName;
	int timerForCharacter;
	int characterCounter;
	int characterCounterlimit;
	/// <summary>
	/// These are the counter x positions for character-1 to character-4, in that order.
	/// CharacterFeature indexes into this array.
	/// </summary>
	float []characterPosition={2.811f,0.81f, -1.16f, -2.96f};
	/// <summary>
	/// WaitToReSizeMenu picks from this array by index range. Index 0 is the food slot, 1–2 are
	/// sides and 3–4 are drinks, so reordering the array changes which items can appear.
	/// </summary>
	string []spriteName={"sandwich_complete","chips_complete","hotdog_complete" , "juice", "fill_cup"};
	bool char1;
	bool char2;
	bool char3;
	bool char4;
	int arrivalOverlap;
	// Use this for initialization
	void Start () {
		print(GameManager.Instance.LevelName + " == level1");
		// Each level sets the customer count and the arrival gap. If the level name matches none
		// of these, the limit stays 0, so Update ends the day on the first frame.
		if (GameManager.Instance.LevelName == "level1") {
			timerForCharacter = 35;
			characterCounterlimit = 6;
			arrivalOverlap=5;
			print ("we are in level one start for setting values   characterlimit " + characterCounterlimit + "timer for Character " + timerForCharacter);
		}else 
		if (GameManager.Instance.LevelName == "level2") {
			timerForCharacter = 35;
			characterCounterlimit = 13;
			arrivalOverlap  = 8;
			print ("we are in level two start for setting values  characterlimit " + characterCounterlimit + "timer for Character " + timerForCharacter);
		}else 
		if (GameManager.Instance.LevelName == "level3") {
			timerForCharacter = 35;
			characterCounterlimit = 16;
			arrivalOverlap = 12;
			print ("we are in level three start for setting values  characterlimit " + characterCounterlimit + "timer for Character " + timerForCharacter);
		}else 
		if (GameManager.Instance.LevelName == "level4") {
			timerForCharacter = 35;
			characterCounterlimit = 21;
			arrivalOverlap = 12;
			print ("we are in level four start for setting values  characterlimit " + characterCounterlimit + "timer for Character " + timerForCharacter);
		}else 
		if(GameManager.Instance.LevelName == "level5"){
			timerForCharacter = 35;
			characterCounterlimit = 31;
			arrivalOverlap = 12;
			print ("we are in level five start for setting values  characterlimit " + characterCounterlimit + "timer for Character " + timerForCharacter);
		}
		char1 = true;
		char2 = true;
		char3 = true;
		char4 = true;
		InvokeRepeating ("resetValues",5.0f, 1.0f);
		InvokeRepeating ("characterAnger",15.0f, 1.0f);
		// New customers arrive every timerForCharacter − arrivalOverlap seconds. For level1 that
		// is 35−5 = 30 s, and for level3 it is 35−12 = 23 s. The patience bar always lasts 35 s.
		InvokeRepeating ("CharacterFeature", 2.0f, timerForCharacter - arrivalOverlap);
		print (timerForCharacter + " charTimer");
	}

	void characterAnimation(){
	}

	// Update is called once per frame
	void Update () {
		characterAnimation ();
		// characterCounter is incremented before the customer is placed, so the day ends as soon
		// as the counter reaches the limit. That is why the UI shows the limit minus 1.
		if (characterCounter >= characterCounterlimit) {
			CancelInvoke ("resetValues");
			GameObject.Find ("DailogeBox").transform.localPosition = new Vector2 (0, 0);
			// Setting timeScale to 0 halts the tweens and invoke timers. Whatever resumes play
			// must restore timeScale.
			Time.timeScale = 0;
		}
		// A customer leaves when the patience bar (child 5) has shrunk to 0, or when all three
		// order items have faded below full alpha. In C#, && binds tighter than ||, so the three
		// alpha checks form a single group.
		if (GameObject.Find ("character-1").transform.GetChild (2).transform.GetChild (5).transform.localScale.y == 0 || GameObject.Find ("character-1").transform.GetChild (2).transform.GetChild (0).GetComponent <tk2dSprite> ().color.a < 1 && GameObject.Find ("character-1").transform.GetChild (2).transform.GetChild (1).GetComponent <tk2dSprite> ().color.a < 1 && GameObject.Find ("character-1").transform.GetChild (2).transform.GetChild (2).GetComponent <tk2dSprite> ().color.a < 1) {

			GameObject.Find ("character-1").transform.DOMoveX (-7, 1.5f).SetEase (Ease.Linear);
			// coinEarned is assigned, not added to, on every frame while this condition holds.
			GameManager.Instance.coinEarned = 100;
			// The coin and sound are given only once per visit. The flag is set back to true when
			// CharacterFeature brings this slot back, and the coin shows only if all three items
			// were served.
			if (char1) {
				if (GameObject.Find ("character-1").transform.GetChild (2).transform.GetChild (0).GetComponent <tk2dSprite> ().color.a < 1) {
					if (GameObject.Find ("character-1").transform.GetChild (2).transform.GetChild (1).GetComponent <tk2dSprite> ().color.a < 1) {
						if (GameObject.Find ("character-1").transform.GetChild (2).transform.GetChild (2).GetComponent <tk2dSprite> ().color.a < 1) {
							//play audio
							if (GameObject.Find ("sound_coin").GetComponent<AudioSource> ().isPlaying == false)
								GameObject.Find ("sound_coin").GetComponent<AudioSource> ().Play ();
							//play audio
							GameObject.Find ("coin-1").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
						}
					}	
				}
				char1 = false;
			}

		}
		if (GameObject.Find ("character-2").transform.GetChild (2).transform.GetChild (5).transform.localScale.y == 0 || GameObject.Find ("character-2").transform.GetChild (2).transform.GetChild (0).GetComponent <tk2dSprite> ().color.a < 1 && GameObject.Find ("character-2").transform.GetChild (2).transform.GetChild (1).GetComponent <tk2dSprite> ().color.a < 1 && GameObject.Find ("character-2").transform.GetChild (2).transform.GetChild (2).GetComponent <tk2dSprite> ().color.a < 1) {
			GameObject.Find ("character-2").transform.DOMoveX (-7, 1.5f).SetEase (Ease.Linear);
			GameManager.Instance.coinEarned = 100;
			if(char2){
				if (GameObject.Find ("character-2").transform.GetChild (2).transform.GetChild (0).GetComponent <tk2dSprite> ().color.a < 1) {
					if (GameObject.Find ("character-2").transform.GetChild (2).transform.GetChild (1).GetComponent <tk2dSprite> ().color.a < 1) {
						if (GameObject.Find ("character-2").transform.GetChild (2).transform.GetChild (2).GetComponent <tk2dSprite> ().color.a < 1) {
							//play audio
							if (GameObject.Find ("sound_coin").GetComponent<AudioSource> ().isPlaying == false)
								GameObject.Find ("sound_coin").GetComponent<AudioSource> ().Play ();
							//play audio
							GameObject.Find ("coin-2").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
						}
					}
				}
			}
			char2 = false;
		}
		if (GameObject.Find ("character-3").transform.GetChild (2).transform.GetChild (5).transform.localScale.y == 0 || GameObject.Find ("character-3").transform.GetChild (2).transform.GetChild (0).GetComponent <tk2dSprite> ().color.a < 1 && GameObject.Find ("character-3").transform.GetChild (2).transform.GetChild (1).GetComponent <tk2dSprite> ().color.a < 1 && GameObject.Find ("character-3").transform.GetChild (2).transform.GetChild (2).GetComponent <tk2dSprite> ().color.a < 1) {

			GameObject.Find ("character-3").transform.DOMoveX (-7, 1.5f).SetEase (Ease.Linear);
			GameManager.Instance.coinEarned = 100;
			if(char3){
				if (GameObject.Find ("character-3").transform.GetChild (2).transform.GetChild (0).GetComponent <tk2dSprite> ().color.a < 1) {
					if (GameObject.Find ("character-3").transform.GetChild (2).transform.GetChild (1).GetComponent <tk2dSprite> ().color.a < 1) {
						if (GameObject.Find ("character-3").transform.GetChild (2).transform.GetChild (2).GetComponent <tk2dSprite> ().color.a < 1) {
							//play audio
							if (GameObject.Find ("sound_coin").GetComponent<AudioSource> ().isPlaying == false)
								GameObject.Find ("sound_coin").GetComponent<AudioSource> ().Play ();
							//play audio
							GameObject.Find ("coin-3").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
						}
					}
				}
			}
			char3 = false;
		}
		if (GameObject.Find ("character-4").transform.GetChild (2).transform.GetChild (5).transform.localScale.y == 0 || GameObject.Find ("character-4").transform.GetChild (2).transform.GetChild (0).GetComponent <tk2dSprite> ().color.a < 1 && GameObject.Find ("character-4").transform.GetChild (2).transform.GetChild (1).GetComponent <tk2dSprite> ().color.a < 1 && GameObject.Find ("character-4").transform.GetChild (2).transform.GetChild (2).GetComponent <tk2dSprite> ().color.a < 1) {

			GameObject.Find ("character-4").transform.DOMoveX (-7, 1.5f).SetEase (Ease.Linear);
			GameManager.Instance.coinEarned = 100;
			if(char4){
				if (GameObject.Find ("character-4").transform.GetChild (2).transform.GetChild (0).GetComponent <tk2dSprite> ().color.a < 1) {
					if (GameObject.Find ("character-4").transform.GetChild (2).transform.GetChild (1).GetComponent <tk2dSprite> ().color.a < 1) {
						if (GameObject.Find ("character-4").transform.GetChild (2).transform.GetChild (2).GetComponent <tk2dSprite> ().color.a < 1) {
							//play audio
							if (GameObject.Find ("sound_coin").GetComponent<AudioSource> ().isPlaying == false)
								GameObject.Find ("sound_coin").GetComponent<AudioSource> ().Play ();
							//play audio
							GameObject.Find ("coin-4").GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
						}
					}
				}
				char4 = false;
			}
		}
	}
	void characterAnger (){
		if (GameObject.Find ("character-1").transform.GetChild (2).transform.GetChild (5).transform.localScale.y < 0.5f ) {
			GameObject.Find ("character-1").transform.GetChild (1).GetComponent <tk2dSprite> ().SetSprite ("cust-2-sad");
		}
		if (GameObject.Find ("character-2").transform.GetChild (2).transform.GetChild (5).transform.localScale.y < 0.5f) {
			GameObject.Find ("character-2").transform.GetChild (1).GetComponent <tk2dSprite> ().SetSprite ("cust-1-sad");
		}
		if (GameObject.Find ("character-3").transform.GetChild (2).transform.GetChild (5).transform.localScale.y < 0.5f) {
			GameObject.Find ("character-3").transform.GetChild (1).GetComponent <tk2dSprite> ().SetSprite ("cust-1-sad");
		}
		if (GameObject.Find ("character-4").transform.GetChild (2).transform.GetChild (5).transform.localScale.y < 0.5f) {
			GameObject.Find ("character-4").transform.GetChild (1).GetComponent <tk2dSprite> ().SetSprite ("cust-3-sad");
		}
		if (GameObject.Find ("character-1").transform.GetChild (2).transform.GetChild (5).transform.localScale.y > 0.5f) {
			GameObject.Find ("character-1").transform.GetChild (1).GetComponent <tk2dSprite> ().SetSprite ("cust-2-happy");
		}
		if (GameObject.Find ("character-2").transform.GetChild (2).transform.GetChild (5).transform.localScale.y > 0.5f) {
			GameObject.Find ("character-2").transform.GetChild (1).GetComponent <tk2dSprite> ().SetSprite ("cust-1-happy");
		}
		if (GameObject.Find ("character-3").transform.GetChild (2).transform.GetChild (5).transform.localScale.y > 0.5f) {
			GameObject.Find ("character-3").transform.GetChild (1).GetComponent <tk2dSprite> ().SetSprite ("cust-1-happy");
		}
		if (GameObject.Find ("character-4").transform.GetChild (2).transform.GetChild (5).transform.localScale.y > 0.5f) {
			GameObject.Find ("character-4").transform.GetChild (1).GetComponent <tk2dSprite> ().SetSprite ("cust-3-happy");
		}
	}
	public void CharacterFeature () {
		characterCounter ++;
		print ("Total Customer Today " + characterCounter);
		// Random.Range with int bounds excludes the upper bound, so this picks 1–4. If that slot
		// is still occupied, the turn is used up but the counter has still advanced.
		CharacterName = "character-" + Random.Range (1, 5);
		print (CharacterName);
		if (GameObject.Find (CharacterName).transform.position.x < -6) {
			print ("-");
			if (CharacterName == "character-1") {
				GameObject.Find (CharacterName).transform.DOMoveX (characterPosition[0], 0.6f);
				char1 = true;
				StartCoroutine (WaitToReSizeMenu (CharacterName));
			}
			if (CharacterName == "character-2") {
				char2 = true;
				GameObject.Find (CharacterName).transform.DOMoveX (characterPosition[1], 0.6f);
				StartCoroutine (WaitToReSizeMenu (CharacterName));
			}
			if (CharacterName == "character-3") {
				char3 = true;
				GameObject.Find (CharacterName).transform.DOMoveX (characterPosition[2], 0.6f);
				StartCoroutine (WaitToReSizeMenu (CharacterName));
			}
			if (CharacterName == "character-4") {
				char4 = true;
				GameObject.Find (CharacterName).transform.DOMoveX (characterPosition[3], 0.6f);
				StartCoroutine (WaitToReSizeMenu (CharacterName));
			}

			GameObject.Find ("textCustomer").GetComponent <tk2dTextMesh> ().text = characterCounter + "/" + (characterCounterlimit - 1);
			GameObject.Find ("d-customerText").GetComponent <tk2dTextMesh> ().text = (characterCounter - 1) + "/" + (characterCounterlimit - 1);
		}
	}
	IEnumerator WaitToReSizeMenu (string charName) {
		// Random.Range(0, 1) always returns 0, so the first item is always spriteName[0]. The next
		// lines pick from indices 1–2 and 3–4.
		GameObject.Find (charName).transform.GetChild (2).transform.GetChild (0).GetComponent <tk2dSprite> ().SetSprite (spriteName[Random.Range (0, 1)]);
		GameObject.Find (charName).transform.GetChild (2).transform.GetChild (1).GetComponent <tk2dSprite> ().SetSprite (spriteName[Random.Range (1, 3)]);
		GameObject.Find (charName).transform.GetChild (2).transform.GetChild (2).GetComponent <tk2dSprite> ().SetSprite (spriteName[Random.Range (3, 5)]);

		// The wait lets the 0.6 s walk-in finish before the order bubble grows. The patience bar
		// starts 0.5 s after that.
		yield return new WaitForSeconds (1.5f);
		GameObject.Find (charName).transform.GetChild (2).transform.DOScale (new Vector2(1,1), 0.2f);
		yield return new WaitForSeconds (0.5f);
		// The bar shrinks linearly from 1 to 0 over timerForCharacter seconds. characterAnger
		// switches to the sad face once it drops below 0.5.
		GameObject.Find (charName).transform.GetChild (2).transform.GetChild (5).transform.DOScaleY (0, timerForCharacter).SetEase (Ease.Linear);
		print (" timer of customer green line " + timerForCharacter + " - customer invike time " + timerForCharacter + "-5");
	}
	/// <summary>
	/// This stops the patience bar's tween, refills the bar and restores the item alphas only for
	/// customers who are off-screen, so a returning customer starts fresh. It runs every second from
	/// 5 s onward.
	/// </summary>
	void resetValues (){
		for (int i = 1; i < 5; i ++) {
			if (GameObject.Find ("character-" + i).transform.position.x < -6) {
				GameObject.Find ("character-" + i).transform.GetChild (2).transform.GetChild (5).transform.DOKill ();
				GameObject.Find ("character-" + i).transform.GetChild (2).transform.GetChild (5).transform.localScale = new Vector2 (1, 1);
				GameObject.Find ("character-" + i).transform.GetChild (2).transform.GetChild (0).GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("character-" + i).transform.GetChild (2).transform.GetChild (1).GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("character-" + i).transform.GetChild (2).transform.GetChild (2).GetComponent <tk2dSprite> ().color = new Color (1, 1, 1, 1);
			}
		}
	}
}
