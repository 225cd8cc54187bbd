/*
 * Shows the level-won screen: it grades the result into one to three stars, saves progress and
 * bests, grants a bonus and plays an animated reveal. OnEnable grades, writes PlayerPrefs and
 * grants the bonus through SoundGameWin before Start runs, so Start and ActiveBtnGreat read a star
 * value that is already set. The reveal is chained through iTween callbacks named by string: a 0.7
 * s value tween calls beginAnimationWin, each star drop calls oncomplete, and the count-ups end in
 * onCompletedAnim, which stops the repeating sparkle.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using PaperPlaneTools;

public class GameWin : MonoBehaviour {
	[SerializeField]
	private Text txtCoins, txtXP, bon1_txt, bon2_txt, bon3_txt;
	[SerializeField]
	private Image[] imgStar;
	[SerializeField]
	private Image bonText;
	[SerializeField]
	private GameObject particalStar;
	[SerializeField]
	private GameObject coinIcon;
	[SerializeField]
	private GameObject XPicon;
	[SerializeField]
	private GameObject character;
	[SerializeField]
	private GameObject coinRound, xpRound;
	[SerializeField]
	private GameObject littleStar;
	[SerializeField]
	GameObject btnGreat,bonus0,bonus1,bonus2,bonus3;
	
	private int i;
	private int star;
	private int score;
	private int numberScore;    

    public GameObject fireWorkAnimation;

	void OnEnable()
	{
		BackgroudMusic.Intance.PauseMusic ();
		btnGreat.SetActive (false);
		i = 0;
        fireWorkAnimation.SetActive(true);
		iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1, "time", 0.7,
		                                       "onupdate", "changeAlphaVal",
		                                       "onupdatetarget", gameObject,
		                                       "oncomplete", "beginAnimationWin",
		                                       "oncompletetarget", gameObject));
		// The sparkle first runs after 1 s and then every 1.5 s until onCompletedAnim cancels it.
		InvokeRepeating ("sparkleStar",1f,1.5f);
		Immortal.instance.MuteSound();
		switch (GameSetting.isFinish)
		{
			case 1:
			case 2:
			case 5:
			case 6:
			case 7:
			case 8:
			case 9:
			case 11:
				score = GameSetting.Current_Coins;
				// Coin-graded levels have no second counter, so its panel is hidden.
				XPicon.transform.parent.gameObject.SetActive(false);
				// With STAR2 at 100 and STAR3 at 200, 99 coins earns one star, 150 earns two and
				// 200 or more earns three; a result below STAR2 still earns one.
				if (GameSetting.Current_Coins < GameSetting.STAR2)
				{
					star = 1;
				}
				else if (GameSetting.Current_Coins >= GameSetting.STAR3)
				{
					star = 3;
				}
				else
				{
					star = 2;
				}
				break;
			case 3:
			case 10:
			case 13:
			case 15:
				score = GameSetting.Current_Coins;
				numberScore = GameSetting.Current_Heart;
				XPicon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/heart");
				txtXP.text = GameSetting.Current_Heart.ToString();
				if (GameSetting.Current_Heart < GameSetting.STAR2)
				{
					star = 1;
				}
				else if (GameSetting.Current_Heart >= GameSetting.STAR3)
				{
					star = 3;
				}
				else
				{
					star = 2;
				}
				break;
			case 4:
			case 12:
			case 14:
				score = GameSetting.Current_Coins;
				numberScore = GameSetting.Current_Gems;
				XPicon.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/dish-spoon");
				txtXP.text = GameSetting.Current_Gems.ToString();
				if (GameSetting.Current_Gems < GameSetting.STAR2)
				{
					star = 1;
				}
				else if (GameSetting.Current_Gems >= GameSetting.STAR3)
				{
					star = 3;
				}
				else
				{
					star = 2;
				}
				break;
		}
		if (GameSetting.isTestGame)
		{
			star = 3;
		}
		int star2 = PlayerPrefs.GetInt("numberStar"+GameSetting.Num_Levels);
		int levelNew = GameSetting.Num_Levels + 1;
		// A win counts as new progress when the next level is past the saved unlock level, which
		// defaults to 1. With Levels at 5, winning level 5 stores 6 and sets openNewLevel;
		// replaying level 3 gives 4, so only the else branch runs.
		if (levelNew > PlayerPrefsX.GetInt("Levels", 1))
		{
			PlayerPrefs.SetInt("Levels", levelNew);
			if (star > star2)
			{
				PlayerPrefs.SetInt("numberStar" + GameSetting.Num_Levels, star);
			}
			PlayerPrefsX.SetBool("openNewLevel", true);
			PlayerPrefs.Save();
		}
		else
		{
			// On a replay the stars are stored only if they beat both GameSetting.STAR and the
			// saved best.
			if (star > GameSetting.STAR && star > star2)
			{
				PlayerPrefs.SetInt("numberStar" + GameSetting.Num_Levels, star);
			}
		}
		//save score
		if (score > PlayerPrefsX.GetInt("highScoreLevel" + GameSetting.Num_Levels, 0))
		{
			PlayerPrefs.SetInt("highScoreLevel" + GameSetting.Num_Levels, score);
		}

		GameManage.instance._StateGame = true;
		SoundGameWin();
	}
	void Start()
	{
		StartCoroutine(ActiveBtnGreat());
		GameConstan.IsGameWin = true;
		if (GameSetting._gameState == GameSetting.GameState.isPlaying){
			GameSetting._gameState = GameSetting.GameState.isGameover;
		}
		// Every win raises a counter and saves it at once; the rating prompt gets that count on
		// every level but 30, and an UnassignedReferenceException from it is caught so Start still
		// completes.
		int number = PlayerPrefs.GetInt(GameConstan.KEY_INDEX_GAME_WIN) + 1;
		PlayerPrefs.SetInt(GameConstan.KEY_INDEX_GAME_WIN, number);
		PlayerPrefs.Save(); //call save
		if (GameSetting.Num_Levels != 30) {
			try {
				GameManage.instance.showRateCouter(PlayerPrefs.GetInt(GameConstan.KEY_INDEX_GAME_WIN));
			} catch(UnassignedReferenceException) {
				
			}
		}
	}

	private void sparkleStar()
	{
		float _time = 1.25f;
		// iTween RotateBy counts in full turns, so the star spins once while it grows to 1.5 times
		// in the first half and shrinks to half size in the second, all inside the 1.5 s repeat.
		iTween.RotateBy (littleStar,iTween.Hash ( "delay",0.5f,"z",1,"time",_time,"easetype", iTween.EaseType.linear));
		iTween.ScaleTo (littleStar,iTween.Hash("delay",0.5f,"scale", Vector3.one * 1.5f, "time",_time/2, "easetype", iTween.EaseType.linear));
		iTween.ScaleTo (littleStar,iTween.Hash("delay",0.5f + _time/2,"scale", Vector3.one * 0.5f, "time",_time/2, "easetype", iTween.EaseType.linear));

	}
	private void beginAnimationWin()
	{
		// The first pass asks for three stars; later passes get the earned count from oncomplete.
		// For one star: pass one drops star 0, oncomplete makes i 1, and starAnim(1) finds i equal
		// to 1, starts the count-up and drops nothing more.
		StartCoroutine(starAnim(3));
	}
	private void changeAlphaVal(float a)
	{
	}
	private void onCompletedAnim()
	{
		CancelInvoke ();
	}
	private void animText()
	{
		txtCoins.gameObject.SetActive(true);
		score = GameSetting.Current_Coins;
		iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", score, "time", 1.0f,
											   "onupdate", "changeValCoinTxt",
											   "onupdatetarget", gameObject,
											   "oncomplete", "animRunValues",
											   "oncompletetarget", gameObject));
	}
	private void animRunValues()
	{
		xpRound.SetActive(true);
		iTween.ScaleFrom(xpRound, iTween.Hash("scale", Vector3.zero, "time", 0.5f));
		txtXP.gameObject.SetActive(true);
		// The second counter counts up to numberScore over one second and then ends the animation
		// through onCompletedAnim.
		iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", numberScore, "time", 1.0f,
													   "onupdate", "changeValXPTxt",
													   "onupdatetarget", gameObject,"oncomplete", "onCompletedAnim",
													   "oncompletetarget", gameObject));
	}
	private void changeValCoinTxt(int val)
	{
		txtCoins.text = "+" + val.ToString();
	}
	private void changeValXPTxt(int val)
	{
		txtXP.text = val.ToString();
	}
	IEnumerator starAnim(int numStar)
	{
		float time = 0.25f;
		if (i == numStar) {
			animText();
		}
		yield return new WaitForSeconds(0.35f);
		int dir = 1;
		if (Random.Range(0, 2) == 0) {
			dir = -1;
		}
		Hashtable hash = new Hashtable();
		hash.Add("stars", numStar);
		if (i < numStar) {
			Transform Star =	imgStar[i].transform.GetChild(0);
			Star.gameObject.SetActive(true);
			
			// The star starts 130 local units above its slot and falls into place over 0.25 s
			// while turning twice; on completion it calls oncomplete.
			iTween.MoveFrom(Star.gameObject, iTween.Hash("y", Star.localPosition.y + (130), "islocal", true, "time", time,
																	"easetype", iTween.EaseType.linear,
				                                                    "oncomplete", "oncomplete",
				                                                    "oncompleteparams", hash,
				                                                    "oncompletetarget", gameObject));
			iTween.RotateBy(Star.gameObject, iTween.Hash("z", 2 * dir, "time", time,
			                                                "easetype", iTween.EaseType.linear));
		}
	}

	IEnumerator ActiveBtnGreat()
	{

		if(star==3)
		{
			yield return new WaitForSeconds(3.2f);
		}
		else
		{
			yield return new WaitForSeconds(2.7f);
		}
		btnGreat.SetActive(true);
	}
	/// <summary>
	/// The "stars" value passed in is unused; the next pass uses the star field, so the number
	/// animated matches the stars earned.
	/// </summary>
	void oncomplete(object obj)
	{
		i++;
		GameObject p = (GameObject)Instantiate(particalStar);
		// i was just raised, so i - 1 is the star that landed and gets the particle burst.
		p.transform.position = imgStar[i - 1].transform.position;
		StartCoroutine(starAnim(star));
	}

	void SoundGameWin()
	{
		AudioSource audioS;
		audioS = gameObject.AddComponent<AudioSource>();
		// The star count picks both the win clip and the bonus: one star shows bonus0 with no
		// currency, and any value other than 1 or 2 takes the three-star branch.
		if (star == 1)
		{
			audioS.clip = Resources.Load("Music/gamewin_1") as AudioClip;
			bonus0.SetActive(true);
		}
		else if (star == 2)
		{
			audioS.clip = Resources.Load("Music/gamewin_2") as AudioClip;
			bonus3.SetActive(true);
			// The two-star coin bonus grows with the level: below 20 gives 25, 20 to 59 gives 50,
			// 60 to 99 gives 100, 100 to 199 gives 200, and 200 up gives 400.
			if (GameSetting.Num_Levels < 20)
			{
				GameConstan.AddCoin(25);
				bon3_txt.text = "+25";
			}
			if (GameSetting.Num_Levels >= 20 && GameSetting.Num_Levels<60)
			{
				GameConstan.AddCoin(50);
				bon3_txt.text = "+50";
			}
			if (GameSetting.Num_Levels >= 60 && GameSetting.Num_Levels < 100)
			{
				GameConstan.AddCoin(100);
				bon3_txt.text = "+100";
			}
			if (GameSetting.Num_Levels  >= 100 && GameSetting.Num_Levels < 200)
			{
				GameConstan.AddCoin(200);
				bon3_txt.text = "+200";
			}
			if (GameSetting.Num_Levels  >= 200)
			{
				GameConstan.AddCoin(400);
				bon3_txt.text = "+400";
			}
		}
		else
		{
			audioS.clip = Resources.Load("Music/gamewin_3") as AudioClip;
			// Random.Range(1, 3) returns 1 or 2, so a three-star win gives gems or coins with even
			// odds.
			int _random = Random.Range(1, 3);
			if (_random == 1)
			{
				bonus1.SetActive(true);
				// Gems scale with the level: below 90 gives 1, 90 to 179 gives 2, and 180 up gives
				// 3.
				if (GameSetting.Num_Levels < 90)
				{
					GameConstan.AddGem(1);
					bon1_txt.text = "+1";
				}
				if (GameSetting.Num_Levels >= 90 && GameSetting.Num_Levels<180)
				{
					GameConstan.AddGem(2);
					bon1_txt.text = "+2";
				}
				if (GameSetting.Num_Levels >= 180)
				{
					GameConstan.AddGem(3);
					bon1_txt.text = "+3";
				}
			}
			if (_random ==2 || _random==3)
			{
				bonus2.SetActive(true);
				if (GameSetting.Num_Levels < 20)
				{
					GameConstan.AddCoin(70);
					bon2_txt.text = "+70";
				}
				if (GameSetting.Num_Levels >= 20 && GameSetting.Num_Levels < 60)
				{
					GameConstan.AddCoin(150);
					bon2_txt.text = "+150";
				}
				if (GameSetting.Num_Levels >= 60 && GameSetting.Num_Levels < 100)
				{
					GameConstan.AddCoin(300);
					bon2_txt.text = "+300";
				}
				if (GameSetting.Num_Levels >= 100 && GameSetting.Num_Levels < 200)
				{
					GameConstan.AddCoin(500);
					bon2_txt.text = "+500";
				}
				if (GameSetting.Num_Levels >= 200)
				{
					GameConstan.AddCoin(800);
					bon2_txt.text = "+800";
				}
			}
		}
		audioS.loop = false;
		audioS.volume = SettingSoundMusic.volumSound;
		audioS.Play();
	}
}
