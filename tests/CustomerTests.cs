/*
 * Drives customers through a gameplay scene one frame at a time. The constructor builds a fresh
 * GameManage, and each test loads a level and spawns a customer at counter 0. It then advances
 * PlayerLoop until that customer orders and checks the order card, the patience moods, serving,
 * leaving and the loss path. NextOrderIsCard1 fixes which card is drawn by setting the last draw
 * and the menu size. It has to run after LoadLevel, because LoadLevel sets NUM_FOOD again from the
 * database.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CustomerTests : GameTest
{
	readonly GameManage manage;

	public CustomerTests()
	{
		manage = Scene.Gameplay();
	}

	/// <summary>The next order is card 1: the draw never repeats the last card, and only cards 1 and 2 are on the menu.</summary>
	static void NextOrderIsCard1()
	{
		// With the menu at 2 cards and the last draw set to 2, the draw can only return 1, since
		// consecutive draws never repeat.
		typeof(PlayerController).GetField("lastRandomNumber", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 2);
		GameSetting.NUM_FOOD = 2;
	}

	static PlayerController OrderingCustomer(float x)
	{
		PlayerController customer = Scene.Customer(Scene.Counter(0), x);
		// Caps the wait at 200 frames of 0.05 s, which is 10 s of game time. If the customer never
		// orders, it is still returned, so the caller's asserts fail instead of the loop hanging.
		for (int i = 0; i < 200 && !customer.isOrder; i++) PlayerLoop.RunFrame(0.05f);
		return customer;
	}

	[Fact]
	public void ACustomerReachesItsCounterOrdersIsServedAndLeavesWithBonus3()
	{
		Scene.LoadLevel(1);
		NextOrderIsCard1();
		ListOrder counter = Scene.Counter(0);
		// Starting at x = -3, the customer has not reached the counter after 2 s, but it has after
		// 5 s.
		PlayerController customer = Scene.Customer(counter, -3);
		customer.sound_eatFood = new AudioClip { name = "eat" };
		Run(2);
		Assert.False(counter.checkCus);
		Run(3);

		Assert.True(counter.checkCus);
		Assert.True(customer._OrderBanner.activeSelf);
		// The order timer starts at the level's full patience.
		Assert.Equal(GameSetting.TIME_CUS, customer._OrderBanner.GetComponent<CountTimeOrder>()._TimeWait);
		MenuOrder card = customer.objInitFood.GetComponent<MenuOrder>();
		Assert.Equal("Food1(Clone)", card.name);
		Assert.Equal(1, customer.idFood[0]);
		// The card's sprite path follows the current burger upgrade level.
		Assert.Equal("Upgrade/Up" + GameSetting.BurgerUp + "/burger2", card.listFood[0].sprite.name);

		Image bar = customer._OrderBanner.GetComponent<CountTimeOrder>().bar;
		Assert.InRange(bar.fillAmount, 0.01f, 0.99f);
		// Serving makes the food icon blink: it is on 0.3 s later and off at 0.6 s. By then the
		// patience bar is full again.
		customer.OrderSussuce(customer.idFood[0]);
		Run(0.3f);
		Assert.True(card.listFood[0].enabled);
		Run(0.3f);
		Assert.False(card.listFood[0].enabled);
		Assert.InRange(bar.fillAmount, 0.99f, 1f);
		Assert.Equal("eat", customer.characterSound.clip.name);

		// One second after OrderDone, the banner is gone, the coin effect shows a bonus of 3, and
		// both customer counters have reached 1.
		customer.OrderDone();
		Run(1);
		Assert.False(customer._OrderBanner.activeSelf);
		Assert.True(counter.Coins.activeSelf);
		Assert.Equal(3, counter.Coins.GetComponent<CoinsEffect>().bonus);
		Assert.Equal(1, PlayerController.curr_custom);
		Assert.Equal(1, GameManage.num_customer);
		Run(6);
		// A destroyed Unity object converts to false, so this checks that the customer was
		// removed.
		Assert.False(customer);
		NoExceptions();
	}

	[Fact]
	public void AnUnservedCustomerGoesThroughItsMoodsAndLosesAnIsFinish5Level()
	{
		Scene.LoadLevel(5);
		PlayerController customer = OrderingCustomer(-0.2f);
		Animator mood = customer.GetComponent<Animator>();
		// Moods change at about 10.5 s, 14.5 s and 25.5 s after ordering. After that, the run
		// reaches patience plus 0.5 s, when the level is lost.
		Run(10.5f);
		Assert.True(mood.GetBool("State2"));
		Run(4);
		Assert.True(mood.GetBool("State3"));
		Run(11);
		Assert.True(mood.GetBool("State4"));
		Assert.False(manage._gameLose.activeSelf);

		Run(GameSetting.TIME_CUS - 25);
		Assert.True(PlayerController.hungry);
		Assert.False(customer._target.GetComponent<ListOrder>().checkCus);
		Assert.True(manage._gameLose.activeSelf);
		Assert.True(GameLost.errorPlay);
		Assert.False(customer);
		NoExceptions();
	}

	[Fact]
	public void CupcakeEatResetsPatienceAndRemoveCharacterSendsTheCustomerAwayWithoutALoss()
	{
		Scene.LoadLevel(5);
		PlayerController customer = OrderingCustomer(-0.2f);
		Run(12);
		// Twelve seconds in, the cupcake sets the waited time back to 0 and clears the second
		// mood.
		customer.cupcakeEat();
		Assert.Equal(0, customer._timeLeft);
		Assert.True(customer._OrderBanner.GetComponent<CountTimeOrder>().ResetTime);
		Assert.False(customer.GetComponent<Animator>().GetBool("State2"));

		// The customer is sent away without a loss: the counter is freed at once, and even a full
		// patience later no loss is shown.
		customer.RemoveCharacter();
		Assert.False(customer._target.GetComponent<ListOrder>().checkCus);
		Assert.Equal(1, GameManage.num_customer);
		Run(GameSetting.TIME_CUS);
		Assert.False(PlayerController.hungry);
		Assert.False(manage._gameLose.activeSelf);
		Assert.False(customer);
	}

	[Fact]
	public void TutorialLevelsOrderTheirFixedCardsAndTheirCustomersWait()
	{
		TutorialController tutorial = Scene.Show(Scene.Make<TutorialController>("Tutorial", manage.transform.root));
		TutorialController.isTutorial = true;
		// Two customers are set up before level 3 loads. In tutorial mode the customer orders card
		// 2 and tutorial step 7 shows.
		manage.CountCus = 2;
		Scene.LoadLevel(3);
		PlayerController customer = OrderingCustomer(-0.1f);
		Assert.Equal(2, customer.Food_ID);
		Assert.Equal(7, TutorialController.CurrentStep);
		Assert.True(tutorial.steps[7].activeSelf);
		// Tutorial customers outlast their patience, so the banner is still up after TIME_CUS + 1
		// s.
		Run(GameSetting.TIME_CUS + 1);
		Assert.True(customer._OrderBanner.activeSelf);

		tutorial.FinishTutorialDay1();
		Assert.False(TutorialController.isTutorial);
		Assert.False(tutorial.steps[7].activeSelf);
		TutorialRes2.isTutorial = true;
		// With the second restaurant's tutorial on, level 32 orders card 7.
		Scene.LoadLevel(32);
		Assert.Equal(7, OrderingCustomer(-0.1f).idFood[0]);
	}

	[Fact]
	public void OrderCardsComeFromTheRestaurantOfTheLevelsRange()
	{
		// Levels on both sides of each range edge (30/31, 70/71, 120) check which sprite folder
		// the card comes from.
		foreach (var range in new[] { new { level = 30, folder = "Upgrade/" }, new { level = 31, folder = "Restaurant2/" }, new { level = 70, folder = "Restaurant2/" },
			new { level = 71, folder = "Restaurant3/" }, new { level = 120, folder = "Restaurant3/" } })
		{
			Scene.LoadLevel(range.level);
			NextOrderIsCard1();
			MenuOrder card = OrderingCustomer(-0.1f).objInitFood.GetComponent<MenuOrder>();
			Assert.StartsWith(range.folder, card.listFood[0].sprite.name);
		}
		// Level 121 is beyond these ranges, and its order has no MenuOrder card.
		Scene.LoadLevel(121);
		Assert.Null(OrderingCustomer(-0.1f).objInitFood.GetComponent<MenuOrder>());
		NoExceptions();
	}

	[Fact]
	public void GenerateRandomNumberNeverRepeatsTheLastDraw()
	{
		// The upper bound is excluded, so (1, 3) draws 1 or 2. Since no draw repeats the one
		// before, the two values alternate, and both are seen.
		int last = PlayerController.generateRandomNumber(1, 3);
		bool[] seen = new bool[3];
		for (int i = 0; i < 100; i++)
		{
			int next = PlayerController.generateRandomNumber(1, 3);
			Assert.NotEqual(last, next);
			seen[next] = true;
			last = next;
		}
		Assert.True(seen[1] && seen[2]);
	}
}
