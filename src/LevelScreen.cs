/*
 * Runs the panel that opens before a level. Each time it is enabled it reads GameSetting and fills
 * in the level texts, the gold text and the goal display. It slides the panel in and lights up to
 * three stars one after another. It also works out which restaurant band the current level falls
 * in. From that band it loads the saved pan and dish counts into GameSetting and shows the
 * matching background. Play starts a delayed async load of that band's gameplay scene under a
 * loading overlay, unless the upgrade tutorial is running. Closed shrinks the panel away and hides
 * it.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;
using System.Collections;

public class LevelScreen : MonoBehaviour {
	[SerializeField]private Text txtLevel;
	[SerializeField]private GameObject loading;
	[SerializeField]private Image	imgFinish;
	[SerializeField]private Image	imgConis;
	[SerializeField]private Image	imgIcon;
	[SerializeField]private Image	imgPlus;

	public Image blue;
	[SerializeField]private int scene = 2;
	/// <summary>
	/// Play reads entries 0, 1 and 2, so this array needs at least three elements; a missing object
	/// in any of those slots is skipped.
	/// </summary>
	[SerializeField]private GameObject[] wave;
	[SerializeField] public Text levelText;
	[SerializeField] public Text goldText;
	[SerializeField] public Text finish;
	public GameObject buttonUpgrade;
	public GameObject lockUpgrade;

	bool loadScene = false;
	/// <summary>
	/// Read only in OnEnable, so it must be set before the panel is shown. A value of 1, 2 or 3
	/// lights that many stars; any other value leaves all three transparent.
	/// </summary>
	public static int numberStar;
	/// <summary>
	/// OnEnable and the star coroutines use indexes 0 to 2.
	/// </summary>
	public GameObject[] star;
	public AudioSource audio;
	Vector3 center;
	float time;

	/// <summary>
	/// Assigned in OnEnable rather than Awake, so it points at whichever panel was enabled most
	/// recently.
	/// </summary>
	public static LevelScreen instance;

	public GameObject highScores;
	[Header("Background Lv level select")]
	public GameObject R1_Prefab;
	/// <summary>
	/// R1_Prefab to R7_Prefab are per-restaurant backgrounds. OnEnable turns on the one for the
	/// current level's band and turns off the other six.
	/// </summary>
	public GameObject R2_Prefab;
	public GameObject R3_Prefab;
	public GameObject R4_Prefab;
	public GameObject R5_Prefab;
	public GameObject R6_Prefab;
	public GameObject R7_Prefab;
	public GameObject bgLvlSelect;

	void Awake()
	{
	}

	/// <summary>
	/// OnEnable runs on every showing, not once, so every text, star, icon and background is
	/// rebuilt from the current GameSetting values each time the panel opens.
	/// </summary>
	void OnEnable () {
		instance = this;
		txtLevel.text = "LEVEL " + GameSetting.Num_Levels;
		levelText.text = "Level " + GameSetting.Num_Levels;
		goldText.text = GameSetting.STAR1.ToString ();
		// The sound volume is re-read on every opening, so changes made in settings while the
		// panel was hidden take effect.
		audio.volume = SettingSoundMusic.volumSound;
		// Closed turns this image off before its shrink tween, so it has to be turned back on
		// here.
		blue.enabled = true;

		// The upgrade button shows once the upgrade tutorial is done, or on level 5 where that
		// tutorial runs; otherwise the lock shows in its place.
		if (PlayerPrefs.HasKey ("TutorialUpgrade") || GameSetting.Num_Levels == GameConstan.levelTutorialUpgrade) {
			lockUpgrade.SetActive (false);
			buttonUpgrade.SetActive (true);
		} else {
			lockUpgrade.SetActive (true);
			buttonUpgrade.SetActive (false);
		}

		// The panel moves to x=100 in 0.3 s, then back to -40 in 0.25 s, then settles at 0 in 0.2
		// s. Each step starts when the previous one completes, giving an overshoot bounce of 0.75
		// s in total.
		LeanTween.moveLocalX (gameObject, 100, 0.3f).setEase (LeanTweenType.easeInOutSine).setOnComplete (() => {

			LeanTween.moveLocalX (gameObject, -40, 0.25f).setEase (LeanTweenType.easeInOutSine).setOnComplete (() => {

				LeanTween.moveLocalX (gameObject, 0, 0.2f).setEase (LeanTweenType.easeInOutSine);

			});
		});

		// All three stars are reset to the transparent sprite first. Otherwise stars lit on an
		// earlier opening would stay lit when numberStar is now lower.
		star [0].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Star/tran");
		star [1].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Star/tran");
		star [2].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Star/tran");

		// The coroutines start together but each waits its own delay. For example, numberStar 2
		// lights star 0 at 0.5 s and star 1 at 0.85 s.
		if (numberStar == 1) {
			StartCoroutine (star1 ());
		} else if (numberStar == 2) {
			StartCoroutine (star1 ());
			StartCoroutine (star2 ());
		} else if (numberStar == 3) {
			StartCoroutine (star1 ());
			StartCoroutine (star2 ());
			StartCoroutine (star3 ());
		}	
		// The bands are half-open ranges from levelRestaurantN up to, but not including,
		// levelRestaurantN+1, and restaurant 1 covers every level below levelRestaurant2. Each
		// band reads its own PlayerPrefsX keys with a default of 1, so a restaurant with no saved
		// upgrades starts every pan and dish count at 1. A level at or above levelRestaurant8
		// matches no branch, so the counts and backgrounds keep their earlier values.
		if(GameSetting.Num_Levels < GameConstan.levelRestaurant2)
		{
			GameSetting.Round_Pan_Num =PlayerPrefsX.GetInt("Pan1", 1);
			GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt("Disk1" , 1);
			GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt("Pan2" , 1);
			GameSetting.Dish_Hotdog_Num =  PlayerPrefsX.GetInt("Disk2" , 1);
			R1_Prefab.SetActive(true);
			R2_Prefab.SetActive(false);
			R3_Prefab.SetActive(false);
			R4_Prefab.SetActive(false);
			R5_Prefab.SetActive(false);
			R6_Prefab.SetActive(false);
			R7_Prefab.SetActive(false);
			bgLvlSelect.GetComponent<Image>().sprite = Resources.Load<Sprite>("level-panel-R1");
		}
		else if(GameSetting.Num_Levels >= GameConstan.levelRestaurant2 && GameSetting.Num_Levels < GameConstan.levelRestaurant3)
		{
			GameSetting.Round_Pan_Num =PlayerPrefsX.GetInt("Pan1Up" , 1);
			GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt("Disk1Up" , 1);
			GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt("Pan2Up" , 1);
			GameSetting.Dish_Hotdog_Num = PlayerPrefsX.GetInt("Disk2Up" , 1);
			R2_Prefab.SetActive(true);
			R1_Prefab.SetActive(false);
			R3_Prefab.SetActive(false);
			R4_Prefab.SetActive(false);
			R5_Prefab.SetActive(false);
			R6_Prefab.SetActive(false);
			R7_Prefab.SetActive(false);
			bgLvlSelect.GetComponent<Image>().sprite = Resources.Load<Sprite>("level-panel-R2");
		}
		else if(GameSetting.Num_Levels >= GameConstan.levelRestaurant3 && GameSetting.Num_Levels < GameConstan.levelRestaurant4)
		{
			GameSetting.Round_Pan_Num = PlayerPrefsX.GetInt("R3_Pan1Up" , 1);
			GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt("R3_Disk1Up" , 1);
			GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt("R3_Pan2Up" , 1);
			GameSetting.Dish_Hotdog_Num = PlayerPrefsX.GetInt("R3_Disk2Up" , 1);
			R3_Prefab.SetActive(true);
			R2_Prefab.SetActive(false);
			R1_Prefab.SetActive(false);
			R4_Prefab.SetActive(false);
			R5_Prefab.SetActive(false);
			R6_Prefab.SetActive(false);
			R7_Prefab.SetActive(false);
			bgLvlSelect.GetComponent<Image>().sprite = Resources.Load<Sprite>("level-panel-R3");
		}
		else if(GameSetting.Num_Levels >= GameConstan.levelRestaurant4 && GameSetting.Num_Levels < GameConstan.levelRestaurant5)
		{
			GameSetting.Round_Pan_Num = PlayerPrefsX.GetInt("R4_Pan1Up" , 1);
			GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt("R4_Disk1Up" , 1);
			GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt("R4_Pan2Up" , 1);
			GameSetting.Dish_Hotdog_Num = PlayerPrefsX.GetInt("R4_Disk2Up" , 1);
			R4_Prefab.SetActive(true);
			R2_Prefab.SetActive(false);
			R3_Prefab.SetActive(false);
			R1_Prefab.SetActive(false);
			R5_Prefab.SetActive(false);
			R6_Prefab.SetActive(false);
			R7_Prefab.SetActive(false);
			bgLvlSelect.GetComponent<Image>().sprite = Resources.Load<Sprite>("level-panel-R4");
		}
		else if(GameSetting.Num_Levels >= GameConstan.levelRestaurant5 && GameSetting.Num_Levels < GameConstan.levelRestaurant6)
		{
			GameSetting.Round_Pan_Num = PlayerPrefsX.GetInt("R5_Pan1Up" , 1);
			GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt("R5_Disk1Up" , 1);
			GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt("R5_Pan2Up" , 1);
			GameSetting.Dish_Hotdog_Num = PlayerPrefsX.GetInt("R5_Disk2Up" , 1);
			R5_Prefab.SetActive(true);
			R2_Prefab.SetActive(false);
			R3_Prefab.SetActive(false);
			R4_Prefab.SetActive(false);
			R1_Prefab.SetActive(false);
			R6_Prefab.SetActive(false);
			R7_Prefab.SetActive(false);
			bgLvlSelect.GetComponent<Image>().sprite = Resources.Load<Sprite>("level-panel-R5");
		}
		else if(GameSetting.Num_Levels >= GameConstan.levelRestaurant6 && GameSetting.Num_Levels < GameConstan.levelRestaurant7)
		{
			GameSetting.Round_Pan_Num = PlayerPrefsX.GetInt("R6_Pan1Up" , 1);
			GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt("R6_Disk1Up" , 1);
			GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt("R6_Pan2Up" , 1);
			GameSetting.Dish_Hotdog_Num = PlayerPrefsX.GetInt("R6_Disk2Up" , 1);
			R6_Prefab.SetActive(true);
			R2_Prefab.SetActive(false);
			R3_Prefab.SetActive(false);
			R4_Prefab.SetActive(false);
			R5_Prefab.SetActive(false);
			R1_Prefab.SetActive(false);
			R7_Prefab.SetActive(false);
			bgLvlSelect.GetComponent<Image>().sprite = Resources.Load<Sprite>("level-panel-R6");
		}
		else if(GameSetting.Num_Levels >= GameConstan.levelRestaurant7 && GameSetting.Num_Levels < GameConstan.levelRestaurant8)
		{
			GameSetting.Round_Pan_Num = PlayerPrefsX.GetInt("R7_Pan1Up" , 1);
			GameSetting.Dish_Bugger_Num = PlayerPrefsX.GetInt("R7_Disk1Up" , 1);
			GameSetting.Square_Pan_Num = PlayerPrefsX.GetInt("R7_Pan2Up" , 1);
			GameSetting.Dish_Hotdog_Num = PlayerPrefsX.GetInt("R7_Disk2Up" , 1);
			R7_Prefab.SetActive(true);
			R2_Prefab.SetActive(false);
			R3_Prefab.SetActive(false);
			R4_Prefab.SetActive(false);
			R5_Prefab.SetActive(false);
			R6_Prefab.SetActive(false);
			R1_Prefab.SetActive(false);
			bgLvlSelect.GetComponent<Image>().sprite = Resources.Load<Sprite>("level-panel-R7");
		}

		// The tutorial starts only while the TutorialUpgrade key is absent. Once that key exists
		// the flag is cleared here, and the cleared flag is what lets Play load a scene.
		if (!PlayerPrefs.HasKey ("TutorialUpgrade") && GameSetting.Num_Levels == GameConstan.levelTutorialUpgrade) {
			TutorialUpgrade.isTutorial = true;
			StartCoroutine (CircleTutorialUpgrade());
		}	else {
			TutorialUpgrade.isTutorial = false;
		}

		// isFinish picks the goal display. finish shows either CUS_NUM with the people icon or
		// TIME_LEVEL with the timer icon, and imgConis and imgIcon may switch to a condition icon.
		// Cases 1 to 4 hide imgIcon and imgPlus, cases 5 and 9 show imgIcon, and the other cases
		// keep the visibility from the previous opening. imgConis changes only in cases 3, 4 and
		// 12 to 15. Values outside 1 to 15 change nothing.
		switch (GameSetting.isFinish) 
		{
		case 1:
			imgIcon.gameObject.SetActive (false);
			imgPlus.gameObject.SetActive (false);
			finish.text =GameSetting.CUS_NUM.ToString();
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			break;

		case 2:
			imgIcon.gameObject.SetActive (false);
			imgPlus.gameObject.SetActive (false);
			imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
			finish.text =	GameSetting.TIME_LEVEL.ToString();
			break;

		case 3:
			imgIcon.gameObject.SetActive (false);
			imgPlus.gameObject.SetActive (false);
			imgConis.sprite = Resources.Load<Sprite>("Icon/heart");
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			finish.text =	GameSetting.CUS_NUM.ToString();
			break;

		case 4:
			imgIcon.gameObject.SetActive (false);
			imgPlus.gameObject.SetActive (false);
			imgConis.sprite = Resources.Load<Sprite>("Icon/dish-spoon");
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			finish.text =	GameSetting.CUS_NUM.ToString();
			break;

		case 5:
			imgIcon.gameObject.SetActive (true);
			imgIcon.sprite = Resources.Load<Sprite>("Icon/no-angry");
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			finish.text =	GameSetting.CUS_NUM.ToString();
			break;

		case 6:
			finish.text=GameSetting.TIME_LEVEL.ToString();
			imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/no-fire");
			break;

		case 7:
			finish.text=GameSetting.TIME_LEVEL.ToString();
			imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/icontr");
			break;

		case 8:
			finish.text=GameSetting.TIME_LEVEL.ToString();
			imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/no-angry");
			break;

		case 9://CUS_NUM
			imgIcon.gameObject.SetActive (true);
			imgIcon.sprite = Resources.Load<Sprite>("Icon/icontr");
			finish.text=GameSetting.CUS_NUM.ToString();
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			break;
		case 10:
			finish.text=GameSetting.TIME_LEVEL.ToString();
			imgFinish.sprite = Resources.Load<Sprite>("Icon/timer");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/heart");
			break;
		case 11:
			finish.text=GameSetting.CUS_NUM.ToString();
			imgIcon.sprite = Resources.Load<Sprite>("Icon/no-fire");
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			break;
		case 12:
			finish.text=GameSetting.CUS_NUM.ToString();
			imgConis.sprite = Resources.Load<Sprite>("Icon/dish-spoon");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/icontr");
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			break;
		case 13:
			finish.text=GameSetting.CUS_NUM.ToString();
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			imgConis.sprite = Resources.Load<Sprite>("Icon/heart");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/no-angry");
			break;
		case 14:
			finish.text=GameSetting.CUS_NUM.ToString();
			imgConis.sprite = Resources.Load<Sprite>("Icon/dish-spoon");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/no-angry");
			imgFinish.sprite = Resources.Load<Sprite>("Icon/people-icon");
			break;
		case 15:
			finish.text=GameSetting.CUS_NUM.ToString();
			imgConis.sprite = Resources.Load<Sprite>("Icon/heart");
			imgIcon.sprite = Resources.Load<Sprite>("Icon/icontr");
			break;
		}
	}

	/// <summary>
	/// Start runs once per object, unlike OnEnable, so the step-3 map tutorial is scheduled only on
	/// the first showing and only while TutorialMap1 is unset.
	/// </summary>
	void Start () {
		if (!PlayerPrefs.HasKey ("TutorialMap1"))  {
			StartCoroutine (CircleAnimation());
		}
	}	

	/// <summary>
	/// The 0.8 s wait outlasts the 0.75 s slide-in tween. TutorialMap.instance must exist when the
	/// wait ends.
	/// </summary>
	IEnumerator CircleAnimation () {
		yield return new WaitForSeconds (0.8f);
		TutorialMap.instance.SetStep (3);
	}

	/// <summary>
	/// Started from OnEnable, so the panel must still be active 0.8 s later for step 4 to be set.
	/// </summary>
	IEnumerator CircleTutorialUpgrade () {
		yield return new WaitForSeconds (0.8f);
		TutorialMap.instance.SetStep (4);
	}

	/// <summary>
	/// setUseEstimatedTime makes the shrink run on real time rather than scaled time. When it
	/// completes, the panel is parked at x=-1024 with its scale restored to one before it is
	/// deactivated, so the next OnEnable slide starts from that offset at full size.
	/// </summary>
	public void Closed()
	{
		blue.enabled = false;
		LeanTween.scale (gameObject, Vector3.zero,0.3f).setUseEstimatedTime(true).setEase(LeanTweenType.easeInBack).setOnComplete(() => {
			transform.localPosition = new Vector3(-1024,0,0);
			transform.localScale = Vector3.one;
			this.gameObject.SetActive(false);
		});
		SoundManager.instance.SoundButtonClosed ();
	}

	/// <summary>
	/// Loads the map scene synchronously and then plays the click sound.
	/// </summary>
	public void afterLoading()
	{
		SceneManager.LoadScene (GameConstan.id_scene_map);
		SoundManager.instance.SoundButtonClick();
	}

	/// <summary>
	/// time is in whole seconds. The coroutine waits that long, starts an async load of idScene,
	/// then yields once per frame until the load finishes. It runs on this component, so
	/// deactivating the panel during the wait stops it before the load begins.
	/// </summary>
	IEnumerator LoadNewScene(int time, int idScene) {
		yield return new WaitForSeconds(time);

		AsyncOperation async = SceneManager.LoadSceneAsync(idScene);
		while (!async.isDone) {
			yield return null;
		}
	}

	/// <summary>
	/// Starts the delayed load and then builds the overlay. The Loading prefab is instantiated from
	/// Resources under the given parent, centred at unit scale, and its Animlogo child plays its
	/// LoadingAnimation. Inside this method the transform parameter hides the component's own
	/// transform.
	/// </summary>
	public void loadingDay(Transform transform ,int timeAnimation ,int nextScene){
		StartCoroutine(LoadNewScene(timeAnimation, nextScene));
		GameObject loading_Prefab = (GameObject)Instantiate (Resources.Load ("Loading") as GameObject);
		loading_Prefab.transform.SetParent (transform);
		loading_Prefab.transform.localPosition = Vector3.zero;
		loading_Prefab.transform.localScale = Vector3.one;
		loading_Prefab.transform.FindChild ("Animlogo").GetComponent<LoadingAnimation>().Animation ();

	}

	public void Play()
	{
		// The button sound plays even when the tutorial flag makes the method return without
		// loading anything.
		SoundManager.instance.Sound_ButtonPlay ();
		if (TutorialUpgrade.isTutorial) {
			return;
		}

		// Setting this key stops Start from scheduling the map tutorial step on later openings.
		if (!PlayerPrefs.HasKey ("TutorialMap1")) {
			PlayerPrefs.SetInt ("TutorialMap1", 1);
		}
		// Same level bands as OnEnable, each mapped to its own gameplay scene id. The overlay is
		// parented to transform.root so it sits at the top of this hierarchy.
		if(GameSetting.Num_Levels < GameConstan.levelRestaurant2) 
		{
			loadingDay(this.transform.root,GameConstan.time_run_animation_loading ,GameConstan.id_scene_gameplay);
		} 
		else if(GameSetting.Num_Levels >= GameConstan.levelRestaurant2 && GameSetting.Num_Levels < GameConstan.levelRestaurant3) 
		{
			loadingDay(this.transform.root,GameConstan.time_run_animation_loading ,GameConstan.id_scene_gameplay_1);
		} 
		else if(GameSetting.Num_Levels >= GameConstan.levelRestaurant3 && GameSetting.Num_Levels < GameConstan.levelRestaurant4)
		{
			loadingDay(this.transform.root,GameConstan.time_run_animation_loading ,GameConstan.id_scene_gameplay_3);
		} 
		else if(GameSetting.Num_Levels >= GameConstan.levelRestaurant4 && GameSetting.Num_Levels < GameConstan.levelRestaurant5)
		{
			loadingDay(this.transform.root,GameConstan.time_run_animation_loading ,GameConstan.id_scene_gameplay_4);
		} 
		else if(GameSetting.Num_Levels >= GameConstan.levelRestaurant5 && GameSetting.Num_Levels < GameConstan.levelRestaurant6)
		{
			loadingDay(this.transform.root,GameConstan.time_run_animation_loading ,GameConstan.id_scene_gameplay_5);
		}
		else if(GameSetting.Num_Levels >= GameConstan.levelRestaurant6 && GameSetting.Num_Levels < GameConstan.levelRestaurant7)
		{
			loadingDay(this.transform.root,GameConstan.time_run_animation_loading ,GameConstan.id_scene_gameplay_6);
		}
		else if(GameSetting.Num_Levels >= GameConstan.levelRestaurant7 && GameSetting.Num_Levels < GameConstan.levelRestaurant8)
		{
			loadingDay(this.transform.root,GameConstan.time_run_animation_loading ,GameConstan.id_scene_gameplay_7);
		} 

		// The wave objects are hidden once a load has been scheduled. Each one is checked with
		// Unity's object truth test first, so an unassigned or destroyed entry is skipped.
		if (wave[0]) {
			wave [0].SetActive (false);
		}

		if (wave[1]) {
			wave [1].SetActive (false);
		}

		if (wave[2]) {
			wave [2].SetActive (false);
		}
	}

	/// <summary>
	/// After 0.5 s the filled sprite is swapped in. The star then pops to 1.5x in 0.2 s and returns
	/// to 1x in 0.15 s.
	/// </summary>
	IEnumerator star1 () {
		yield return new WaitForSeconds (0.5f);
		star [0].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Star/star-level");
		LeanTween.scale(star [0] , new Vector3(1.5f,1.5f,1),0.2f).setOnComplete(() =>{
			LeanTween.scale(star [0] , new Vector3(1,1,1),0.15f);
		});
	}

	/// <summary>
	/// Same pop as star1 after 0.85 s, which is 0.35 s after the first star.
	/// </summary>
	IEnumerator star2 () {
		yield return new WaitForSeconds (0.85f);
		star [1].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Star/star-level");
		LeanTween.scale(star [1] , new Vector3(1.5f,1.5f,1),0.2f).setOnComplete(() =>{
			LeanTween.scale(star [1] , new Vector3(1,1,1),0.15f);
		});
	}

	/// <summary>
	/// Same pop as star1 after 1.2 s, which is 0.35 s after the second star.
	/// </summary>
	IEnumerator star3 () {
		yield return new WaitForSeconds (1.2f);
		star [2].GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Star/star-level");
		LeanTween.scale(star [2] , new Vector3(1.5f,1.5f,1),0.2f).setOnComplete(() =>{
			LeanTween.scale(star [2] , new Vector3(1,1,1),0.15f);
		});
	}


	void Update () {
	}
}
