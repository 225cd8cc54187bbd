// A small working replacement for the native popups plugin, written from the scripts' calls: it
// stands for the device's dialog, logs it and keeps it open until the host presses one of its
// buttons, which runs that button's callback. SkeletonIRVExample answers from the device's network
// state; the other namespaces are only named by the scripts.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TheNextFlow.UnityPlugins
{
	public static class MobileNativePopups
	{
		static readonly Dictionary<string, Action> openDialog = new Dictionary<string, Action>();

		public static void OpenAlertDialog(string title, string message, string button, Action onButton)
		{
			Open(title, message, new[] { button }, new[] { onButton });
		}

		public static void OpenAlertDialog(string title, string message, string accept, string cancel, Action onAccept, Action onCancel)
		{
			Open(title, message, new[] { accept, cancel }, new[] { onAccept, onCancel });
		}

		/// <summary>The host presses a button of the open dialog; false when no such button is open.</summary>
		public static bool Press(string button)
		{
			Action callback;
			if (!openDialog.TryGetValue(button, out callback)) return false;
			openDialog.Clear();
			if (callback != null) callback();
			return true;
		}

		static void Open(string title, string message, string[] buttons, Action[] callbacks)
		{
			openDialog.Clear();
			for (int i = 0; i < buttons.Length; i++) openDialog[buttons[i]] = callbacks[i];
			Debug.Log("Dialog: " + title + " | " + message + " | [" + string.Join("] [", buttons) + "]");
		}
	}
}

namespace TheNextFlow.UnityPlugins.Example
{
	/// <summary>The scripts only name this namespace.</summary>
	public static class NamespacePlaceholder
	{
	}
}

namespace PaperPlaneTools
{
	/// <summary>The scripts only name this namespace.</summary>
	public static class NamespacePlaceholder
	{
	}
}

public static class SkeletonIRVExample
{
	public static bool HasInternet()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}
}
