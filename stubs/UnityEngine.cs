// Stands in for the Unity engine: only what src/add_baner.cs calls, doing its work outside Unity.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading;

namespace UnityEngine.UI { }

namespace UnityEngine
{
	public class GameObject
	{
		public bool activeSelf { get; private set; }
		public void SetActive(bool value) => activeSelf = value;
	}

	public class MonoBehaviour
	{
		public void StartCoroutine(IEnumerator routine) { while (routine.MoveNext()) { } }
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { Thread.Sleep((int)(seconds * 1000)); }
	}

	// GETs the url at once; the body's length counts whatever the status, and nothing answering leaves 0.
	public class WWW
	{
		public bool isDone { get; private set; }
		public int bytesDownloaded { get; private set; }
		public WWW(string url)
		{
			try { bytesDownloaded = new HttpClient().GetAsync(url).Result.Content.ReadAsByteArrayAsync().Result.Length; }
			catch (AggregateException) { }
			isDone = true;
		}
	}

	// One file per key under PlayerPrefs/ in the working directory; an unset key reads 0.
	public static class PlayerPrefs
	{
		public static int GetInt(string key) => File.Exists("PlayerPrefs/" + key) ? int.Parse(File.ReadAllText("PlayerPrefs/" + key)) : 0;
		public static void SetInt(string key, int value)
		{
			Directory.CreateDirectory("PlayerPrefs");
			File.WriteAllText("PlayerPrefs/" + key, value.ToString());
		}
	}

	public enum SystemLanguage { Russian, Unknown }

	public static class Application
	{
		public static SystemLanguage systemLanguage =>
			CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" ? SystemLanguage.Russian : SystemLanguage.Unknown;
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
	}
}
