// Stands in for the Unity engine: only what src/add_baner.cs calls.
using System.Collections;
using System.Globalization;

namespace UnityEngine.UI { }

namespace UnityEngine
{
	public class GameObject
	{
		public bool activeSelf;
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

	// GETs at once: the length of any body that comes back, 0 when nothing answers.
	public class WWW
	{
		public bool isDone;
		public int bytesDownloaded;
		public WWW(string url)
		{
			try { bytesDownloaded = new HttpClient().GetAsync(url).Result.Content.ReadAsByteArrayAsync().Result.Length; }
			catch (AggregateException) { }
			isDone = true;
		}
	}

	// One file a key under PlayerPrefs/; an unset key reads 0.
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
