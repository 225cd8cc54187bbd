// Scenes are not written, so the host builds the objects that the gameplay scene would hold and
// wires their fields as the scene would.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scene
{
	const int ArrayLength = 10;

	/// <summary>
	/// An inactive object with the component, each of its empty object and component fields that
	/// Unity serializes (public or SerializeField) wired to a part of its own. A part made for a GameObject field is a UI image, as in the scene.
	/// </summary>
	public static T Make<T>(string name, Transform parent) where T : Component, new()
	{
		var go = new GameObject(name);
		go.SetActive(false);
		go.transform.SetParent(parent);
		T component = go.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		{
			Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.GetValue(component) != null || (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))) continue;
			if (!f.FieldType.IsArray)
			{
				f.SetValue(component, Part(go.transform, f.Name, type));
				continue;
			}
			Array parts = Array.CreateInstance(type, ArrayLength);
			for (int i = 0; i < ArrayLength; i++) parts.SetValue(Part(go.transform, f.Name + i, type), i);
			f.SetValue(component, parts);
		}
		return component;
	}

	public static T Show<T>(T component) where T : Component
	{
		component.gameObject.SetActive(true);
		return component;
	}

	public static object Part(Transform parent, string name, Type type)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent);
		if (type == typeof(Transform)) return go.transform;
		Type made = type == typeof(GameObject) ? typeof(Image) : type;
		Component part = go.AddComponent(made);
		return type == typeof(GameObject) ? go : part;
	}

	public static void Set(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}

	public static object Get(object target, string field)
	{
		return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
	}

	/// <summary>
	/// The gameplay scene: sounds, LoadData, the top bar, GameManage with its win and lose panels,
	/// the rate popups and the event system. The panels and popups wait, hidden, to be shown.
	/// </summary>
	public static GameManage Gameplay()
	{
		Transform canvas = new GameObject("Canvas").transform;
		Show(Make<EventSystem>("EventSystem", canvas));
		foreach (Component sound in new Component[] { Make<SoundManager>("SoundManager", canvas), Make<BackgroudMusic>("BackgroudMusic", canvas), Make<Immortal>("Immortal", canvas) })
		{
			sound.gameObject.AddComponent<AudioSource>();
			Show(sound);
		}
		Show(Make<LoadData>("LoadData", canvas));
		Show(Make<TopBar>("TopBar", canvas));
		GameWin win = Make<GameWin>("GameWin", canvas);
		Set(win, "XPicon", Part((Transform)Part(win.transform, "xpFrame", typeof(Transform)), "XPicon", typeof(GameObject)));
		foreach (Image star in (Image[])Get(win, "imgStar")) ((GameObject)Part(star.transform, "Star", typeof(GameObject))).SetActive(false);
		GameLost lose = Make<GameLost>("GameLost", canvas);
		lose.buyHeart.SetActive(false);
		GameManage manage = Make<GameManage>("GameManage", canvas);
		manage.gameObject.tag = "GameController";
		manage._gameWin = win.gameObject;
		manage._gameLose = lose.gameObject;
		manage.PopupStarterPack.SetActive(false);
		LogicShowPopupGameoverController popups = Make<LogicShowPopupGameoverController>("Popups", canvas);
		popups.Rating = Make<RatingManager>("Rating", canvas).gameObject;
		popups.RatingStand = Make<RatingManager>("RatingStand", canvas).gameObject;
		Show(popups);
		return Show(manage);
	}

	/// <summary>A level's settings, loaded as the game loads them before a level.</summary>
	public static void LoadLevel(int level)
	{
		LoadData.instance.LoadInfoGameplay(level);
		LoadData.instance.LoadTimeCharacterRandom(level);
		LoadData.instance.LoadFood(level);
	}

	/// <summary>A counter, with its coins, at the given place.</summary>
	public static ListOrder Counter(float x)
	{
		ListOrder counter = Make<ListOrder>("Counter", null);
		counter.Coins = Make<CoinsEffect>("Coins", counter.transform).gameObject;
		counter.transform.position = new Vector3(x, 0, 0);
		return Show(counter);
	}

	/// <summary>A customer that starts at the given place and walks to the counter.</summary>
	public static PlayerController Customer(ListOrder counter, float x)
	{
		PlayerController customer = Make<PlayerController>("Customer", null);
		customer.gameObject.AddComponent<Animator>();
		customer.idFood = new int[3];
		customer._target = counter.transform;
		CountTimeOrder banner = Make<CountTimeOrder>("OrderBanner", customer.transform);
		customer._OrderBanner = banner.gameObject;
		Set(customer, "MenuOrder", Part(banner.transform, "MenuOrder", typeof(Transform)));
		customer.transform.position = new Vector3(x, 0, 0);
		return Show(customer);
	}
}
