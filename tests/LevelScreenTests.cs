/*
 * Drives the level select panel on a gameplay canvas: what it shows for a level, which kitchen
 * scene Play loads for each level range, and how it works with the map tutorial. All tutorial
 * steps are hidden in the constructor, so a test can see which step the panel turns on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelScreenTests : GameTest
{
	readonly LevelScreen panel;
	readonly TutorialMap tutorial;

	public LevelScreenTests()
	{
		Transform canvas = Scene.Gameplay().transform.root;
		tutorial = Scene.Show(Scene.Make<TutorialMap>("TutorialMap", canvas));
		foreach (GameObject step in tutorial.steps) step.SetActive(false);
		// The panel is created but not shown. Each test shows it after setting up its level.
		panel = Scene.Make<LevelScreen>("LevelScreen", canvas);
	}

	static string Sprite(Image image)
	{
		return image.sprite.name;
	}

	[Fact]
	public void TheLevelSelectPanelShowsALockedLevelAndPlayLoadsItsKitchen()
	{
		Scene.LoadLevel(3);
		// With 2 stars, the second star icon is filled and the third is transparent.
		LevelScreen.numberStar = 2;
		Scene.Show(panel);
		Run(1.5f);

		Assert.Equal("LEVEL 3", ((Text)Scene.Get(panel, "txtLevel")).text);
		Assert.Equal(GameSetting.STAR1.ToString(), panel.goldText.text);
		// The upgrade is still locked at level 3.
		Assert.True(panel.lockUpgrade.activeSelf);
		Assert.False(panel.buttonUpgrade.activeSelf);
		Assert.Equal(GameSetting.CUS_NUM.ToString(), panel.finish.text);
		Assert.Equal("Icon/heart", Sprite((Image)Scene.Get(panel, "imgConis")));
		Assert.Equal("Star/star-level", Sprite(panel.star[1].GetComponent<Image>()));
		Assert.Equal("Star/tran", Sprite(panel.star[2].GetComponent<Image>()));
		Assert.True(panel.R1_Prefab.activeSelf);
		Assert.Equal("level-panel-R1", Sprite(panel.bgLvlSelect.GetComponent<Image>()));
		Assert.True(tutorial.steps[3].activeSelf);

		// Playing level 40 shows the loading screen. After 3.2 s it loads the first kitchen scene
		// and records that the map tutorial has been seen.
		Scene.LoadLevel(40);
		panel.Play();
		Assert.NotNull(panel.transform.root.FindChild("Loading(Clone)"));
		Run(3.2f);
		Assert.Equal(GameConstan.id_scene_gameplay_1, SceneManager.GetActiveScene().buildIndex);
		Assert.True(PlayerPrefs.HasKey("TutorialMap1"));

		// Closing hides the panel after 0.5 s and puts it back at x = -1024 with scale 1.
		panel.Closed();
		Run(0.5f);
		Assert.False(panel.gameObject.activeSelf);
		Assert.Equal(-1024, panel.transform.localPosition.x);
		Assert.Equal(1, panel.transform.localScale.x);

		panel.afterLoading();
		Assert.Equal(GameConstan.id_scene_map, SceneManager.GetActiveScene().buildIndex);
		NoExceptions();
	}

	[Fact]
	public void Level5StartsTheUpgradeTutorialAndPlayWaitsForIt()
	{
		// Level 5 turns on the upgrade tutorial and its step. Play then starts no loading and no
		// scene change.
		Scene.LoadLevel(5);
		Scene.Show(panel);
		Run(1);
		Assert.True(TutorialUpgrade.isTutorial);
		Assert.True(panel.buttonUpgrade.activeSelf);
		Assert.True(tutorial.steps[4].activeSelf);

		panel.Play();
		Run(3.5f);
		Assert.Null(panel.transform.root.FindChild("Loading(Clone)"));
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void PlayLoadsTheKitchenOfEachRestaurantRange()
	{
		Scene.Show(panel);
		// Pairs of level and expected scene index: 30 gives 3, 31 to 70 give 6, 71 gives 8, 121
		// gives 10, 161 gives 12, 201 gives 14, and 241 to 281 give 16.
		int[,] ranges = { { 30, 3 }, { 31, 6 }, { 70, 6 }, { 71, 8 }, { 121, 10 }, { 161, 12 }, { 201, 14 }, { 241, 16 }, { 280, 16 }, { 281, 16 } };
		for (int i = 0; i < ranges.GetLength(0); i++)
		{
			GameSetting.Num_Levels = ranges[i, 0];
			panel.Play();
			Run(3.1f);
			Assert.Equal(ranges[i, 1], SceneManager.GetActiveScene().buildIndex);
		}
	}

	[Fact]
	public void AHeartsLevelWithNoAngryCustomerShowsItsCustomerGoal()
	{
		// Level 2's goal shows the timer icon.
		Scene.LoadLevel(2);
		Scene.Show(panel);
		Assert.Equal("Icon/timer", Sprite((Image)Scene.Get(panel, "imgFinish")));

		// The panel is shown again after the level changes to 13. It then shows the customer count
		// with the people and no-angry icons.
		panel.gameObject.SetActive(false);
		Scene.LoadLevel(13);
		panel.gameObject.SetActive(true);
		Assert.Equal(GameSetting.CUS_NUM.ToString(), panel.finish.text);
		Assert.Equal("Icon/people-icon", Sprite((Image)Scene.Get(panel, "imgFinish")));
		Assert.Equal("Icon/no-angry", Sprite((Image)Scene.Get(panel, "imgIcon")));
	}
}
