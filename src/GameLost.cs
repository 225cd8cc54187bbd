/*
 * Drives the level-failed panel: when it is enabled it takes one heart, counts the loss and hands
 * the running lost+win total to GameManage for ad display, fills the coin bar and shows icons
 * chosen by GameSetting.isFinish. The player then either returns to a map scene through an
 * animated loading overlay (BackMap) or replays the level (Replay), which needs at least one heart
 * left after the deduction made on enable. Replay reloads level data through LoadData before
 * loading the gameplay scene for the level's restaurant range. Start moves the game state from
 * playing to game over, and both exits set it back to playing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameLost : MonoBehaviour {
    [SerializeField]
    Text txtConis;
	[SerializeField]
	private Text txtBarCoins;
	[SerializeField]
	private Image LoadBar;

	[SerializeField]
	GameObject heart;
	public GameObject typeError;
	public GameObject iconTypeError;
	public GameObject notErro;
	public GameObject isError;
	public GameObject error;
	public GameObject iconTypeLv;
	public GameObject character;
	public GameObject imageTryAgain;
	/// <summary>
	/// Static so it outlives this panel; ShowIamge reads it to choose between isError and notErro,
	/// and BackMap and Replay reset it to false.
	/// </summary>
	public static bool errorPlay = false;

	public AudioSource audio;

	public GameObject buyHeart;

	public static GameLost intance;
	// Use this for initialization
	void OnEnable () {
		
		// OnEnable runs before Start, so the static instance is set before the state change in
		// Start.
		intance = this;
		// Negative coin totals are forced to 0 so the text and bar never show a negative value.
		if (GameSetting.Current_Coins <= 0) 
		{
			GameSetting.Current_Coins = 0;


		}

		txtConis.text = GameSetting.Current_Coins.ToString ();
		txtBarCoins.text = TopBar.instance.txtCoins.text;
		// Bar fill is coins earned over the one-star target, e.g. 150 of 300 gives 0.5;
		// Image.fillAmount is clamped to 0..1 by Unity, so totals above STAR1 show a full bar.
		LoadBar.fillAmount = (float)GameSetting.Current_Coins / (float)GameSetting.STAR1;



		Dictionary<string, object> parameters = new Dictionary<string, object>();
		parameters ["Lost_level"] = GameSetting.Num_Levels;
		// The heart is taken as soon as the panel appears, so the check in Replay sees the reduced
		// count, and AddHeart may start the heart refill timer here.
		GameConstan.AddHeart(-1);
		// The coroutine waits a fixed 0.7 seconds before animating the heart.
		StartCoroutine (waitTime (0.5f));

		audio.volume = SettingSoundMusic.volumSound;
		// Stored lost count plus one; the key reads as 0 on first loss, so the first loss stores
		// 1.
		int number = PlayerPrefs.GetInt (GameConstan.KEY_INDEX_GAME_LOST) + 1;
		PlayerPrefs.SetInt (GameConstan.KEY_INDEX_GAME_LOST, number);
		PlayerPrefs.Save ();

		// The combined count of losses and wins decides in GameManage whether an ad or other
		// content is shown.
		GameManage.instance.showSbrOrAds (PlayerPrefs.GetInt (GameConstan.KEY_INDEX_GAME_LOST) + PlayerPrefs.GetInt (GameConstan.KEY_INDEX_GAME_WIN));
		// Pops the try-again image from 0.7 to 1.5 scale over 0.5 s, then after a 0.7 s delay
		// shrinks it back to 1.
		imageTryAgain.transform.localScale = Vector3.one * 0.7f;
		iTween.ScaleTo (imageTryAgain, iTween.Hash ("scale", Vector3.one * 1.5f, "time", 0.5f));
		iTween.ScaleTo (imageTryAgain, iTween.Hash ("delay", 0.7f, "scale", Vector3.one, "time", 0.5f));


		ShowIamge();


        GameManage.instance._StateGame = true;

	}



	void animationText(){
	}
	private void ShowIamge()
	{
		
		// isFinish picks the icons: 1,2,5,6,7,8,9,11 show the coin icon; 3,10,13,15 the heart
		// icon; 4,12,14 the dish-spoon icon. All but 1,2,3,4,10 also show typeError with a second
		// icon, and for those errorPlay swaps isError on against notErro and error. Values not
		// listed leave every object as it was.
		switch (GameSetting.isFinish) {
		case 1:
		case 2:
			typeError.SetActive (false);
			error.SetActive (true);

			iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/coin");

			break;


		case 5:
		case 8:
			typeError.SetActive (true);
			if (errorPlay == true) {
				isError.SetActive (true);
				notErro.SetActive (false);
				error.SetActive (false);
			} else {
				isError.SetActive (false);
				notErro.SetActive (true);
				error.SetActive (true);
			}
			iconTypeError.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/no-angry");
			iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/coin");

			break;
		case 6:
		case 11:
			typeError.SetActive (true);
			if (errorPlay == true) {
				isError.SetActive (true);
				notErro.SetActive (false);
				error.SetActive (false);
			} else {
				isError.SetActive (false);
				notErro.SetActive (true);
				error.SetActive (true);
			}
			iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/coin");
			iconTypeError.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/no-fire");
			break;
		case 7:
		case 9:
			typeError.SetActive (true);
			if (errorPlay == true) {
				isError.SetActive (true);
				notErro.SetActive (false);
				error.SetActive (false);
			} else {
				isError.SetActive (false);
				notErro.SetActive (true);
				error.SetActive (true);
			}
			iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/coin");
			iconTypeError.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/icontr");
			break;


		case 3:
		case 10:
			typeError.SetActive (false);
			error.SetActive (true);
			iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/heart");

			break;

		case 13:
			typeError.SetActive (true);
			if (errorPlay == true) {
				isError.SetActive (true);
				notErro.SetActive (false);
				error.SetActive (false);
			} else {
				isError.SetActive (false);
				notErro.SetActive (true);
				error.SetActive (true);
			}
			iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/heart");
			iconTypeError.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/no-angry");
			break;
		case 15:
			typeError.SetActive (true);
			if (errorPlay == true) {
				isError.SetActive (true);
				notErro.SetActive (false);
				error.SetActive (false);
			} else {
				isError.SetActive (false);
				notErro.SetActive (true);
				error.SetActive (true);
			}
			iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/heart");
			iconTypeError.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/icontr");
			break;
		case 4:
			typeError.SetActive (false);
			error.SetActive (true);
			iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/dish-spoon");
			break;
		case 12:
			typeError.SetActive (true);
			if (errorPlay == true) {
				isError.SetActive (true);
				notErro.SetActive (false);
				error.SetActive (false);
			} else {
				isError.SetActive (false);
				notErro.SetActive (true);
				error.SetActive (true);
			}
			iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/dish-spoon");
			iconTypeError.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/icontr");
			break;

		case 14:
			typeError.SetActive (true);
			if (errorPlay == true) {
				isError.SetActive (true);
				notErro.SetActive (false);
				error.SetActive (false);
			} else {
				isError.SetActive (false);
				notErro.SetActive (true);
				error.SetActive (true);
			}
			iconTypeLv.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/dish-spoon");
			iconTypeError.GetComponent<Image>().sprite = Resources.Load<Sprite>("Icon/no-angry");
			break;
		}

	}
	/// <summary>
	/// Shows the heart, slides it to x -100 over 1 s while it rises to y 30 and grows to full size
	/// in 0.4 s, then drops to y -130 and shrinks to zero in 0.6 s, so it vanishes as the heart is
	/// spent.
	/// </summary>
	IEnumerator waitTime(float time){
		yield return new WaitForSeconds (0.7f);
		heart.SetActive (true);
		LeanTween.moveLocalX (heart.gameObject, -100, 1f);
		LeanTween.moveLocalY(heart.gameObject, 30, 0.4f).setEase(LeanTweenType.easeInOutSine).setOnComplete(()=>
			{
				LeanTween.moveLocalY(heart.gameObject,-130, 0.6f);
			});
		LeanTween.scale(heart.gameObject, Vector3.one, 0.4f).setOnComplete(()=>{
			LeanTween.scale(heart.gameObject, Vector3.zero, 0.6f);
		});
	}
	void OnDisable()
	{
		// Restores normal time so a time scale set while this panel was up does not carry into the
		// next scene.
		Time.timeScale = 1;
	}
    public void BackMap()
    {
		// When the starter-pack flag is set, the first press clears it and opens that popup
		// instead of leaving; the next press takes the normal path.
		if (GameManage.instance.hasStaterPack) {
			GameManage.instance.hasStaterPack = false;
			GameManage.instance.PopupStarterPack.SetActive (true);

			SoundManager.instance.SoundButtonClick ();
		} else {
			if (GameSetting._gameState != GameSetting.GameState.isPlaying) {
				GameSetting._gameState = GameSetting.GameState.isPlaying;
			}
			HeartControl.isHeartAnimation = true;

			// With levelRestaurant5 at 161 the two checks do not overlap: levels up to 160 go to
			// id_scene_map (2) and levels from 161 go to id_scene_map2 (11).
			if (GameSetting.Num_Levels <= 160) {
				loadingDay (transform.root, GameConstan.time_run_animation_loading, GameConstan.id_scene_map);
			}
			if(GameSetting.Num_Levels >= GameConstan.levelRestaurant5) {
				loadingDay (transform.root, GameConstan.time_run_animation_loading, GameConstan.id_scene_map2);
			}

			// Set after the load coroutine has started but in the same frame; the coroutine's
			// WaitForSeconds uses scaled time, so it would stall while timeScale stayed at 0.
			Time.timeScale = 1;
			errorPlay = false;
			GameManage.instance.ShowAdsLoading ();
		}
    }
    public void Replay()
    {

		SoundManager.instance.SoundButtonClick();
		// Hearts were already reduced on enable, so a player who had one heart gets the buy-heart
		// popup here.
		if (GameConstan.GetHeart () < 1) {
			buyHeart.SetActive (true);
		} else {
			if (GameSetting._gameState != GameSetting.GameState.isPlaying) {
				GameSetting._gameState = GameSetting.GameState.isPlaying;
			}
			//load info...
			LoadData.instance.LoadInfoGameplay(GameSetting.Num_Levels);
			LoadData.instance.LoadTimeCharacterRandom(GameSetting.Num_Levels);
			LoadData.instance.LoadFood(GameSetting.Num_Levels);
			// Each range is [threshold, next threshold), so at most one branch loads a scene.
			if (GameSetting.Num_Levels < GameConstan.levelRestaurant2)
			{
				SceneManager.LoadScene(GameConstan.id_scene_gameplay);
			}
			if ((GameSetting.Num_Levels >= GameConstan.levelRestaurant2) && GameSetting.Num_Levels < GameConstan.levelRestaurant3)
			{
				SceneManager.LoadScene(GameConstan.id_scene_gameplay_1);
			}
			if ((GameSetting.Num_Levels >= GameConstan.levelRestaurant3) && GameSetting.Num_Levels < GameConstan.levelRestaurant4)
			{
				SceneManager.LoadScene(GameConstan.id_scene_gameplay_3);
			}
			if ((GameSetting.Num_Levels >= GameConstan.levelRestaurant4) && GameSetting.Num_Levels < GameConstan.levelRestaurant5)
			{
				SceneManager.LoadScene(GameConstan.id_scene_gameplay_4);
			}
			if (((GameSetting.Num_Levels >= GameConstan.levelRestaurant5) && GameSetting.Num_Levels < GameConstan.levelRestaurant6))
			{
				SceneManager.LoadScene(GameConstan.id_scene_gameplay_5);
			}
			if (((GameSetting.Num_Levels >= GameConstan.levelRestaurant6) && GameSetting.Num_Levels < GameConstan.levelRestaurant7))
			{
				SceneManager.LoadScene(GameConstan.id_scene_gameplay_6);
			}
			if (((GameSetting.Num_Levels >= GameConstan.levelRestaurant7) && GameSetting.Num_Levels < GameConstan.levelRestaurant8))
			{
				SceneManager.LoadScene(GameConstan.id_scene_gameplay_7);
			}

            // SceneManager.LoadScene takes effect on the next frame, so these resets still run
            // before the scene changes.
            Time.timeScale = 1;
			errorPlay = false;
		}

    }

	private IEnumerator LoadNewScene(int time,int idScene)
	{
		// Waits in scaled seconds, then loads asynchronously and yields each frame until the load
		// completes.
		yield return new WaitForSeconds(time);
		AsyncOperation async = SceneManager.LoadSceneAsync(idScene);
		while (!async.isDone)
		{
			yield return null;
		}

	}

	/// <summary>
	/// Starts the delayed load first, then puts the "Loading" prefab from Resources under the given
	/// transform at zero position and unit scale and starts its Animlogo animation, so the overlay
	/// covers the wait. The transform parameter hides the component's own transform.
	/// </summary>
	public void loadingDay (Transform transform,int timeAnimation,int nextScene)
	{
		StartCoroutine (LoadNewScene (timeAnimation,nextScene));
		GameObject obj = Instantiate (Resources.Load ("Loading") as GameObject)as GameObject;
		obj.transform.SetParent (transform);
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		obj.transform.FindChild ("Animlogo").GetComponent<LoadingAnimation> ().Animation ();
	}
	void Start()
	{
		// Runs after OnEnable; only a playing state is moved to game over, so other states are
		// left alone.
		if (GameSetting._gameState == GameSetting.GameState.isPlaying) {
			GameSetting._gameState = GameSetting.GameState.isGameover;
		}

	}
}
