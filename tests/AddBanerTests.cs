/*
 * Drives Program.Launch against file-backed PlayerPrefs and a local HTTP proxy. Each test starts
 * from an empty prefs folder with First_run set, then changes language, proxy port or stored
 * counters between launches, so step order within a test matters.
 */
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

public class AddBanerTests
{
	// Answers the online check as its proxy.
	static readonly int web = Serve();

	static int Serve()
	{
		// Port 0 lets the OS pick a free port, read back when Serve returns.
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		Task.Run(() =>
		{
			while (true)
				using (var client = listener.AcceptSocket())
				{
					// Reads the request once and replies with a two-byte body, so WWW sees a
					// nonzero length.
					client.Receive(new byte[4096]);
					client.Send("HTTP/1.1 200 OK\r\nContent-Length: 2\r\n\r\nok"u8);
				}
		});
		return ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	public AddBanerTests()
	{
		// CreateDirectory first gives Delete a folder to remove even when none existed yet.
		Directory.CreateDirectory("PlayerPrefs").Delete(true);
		PlayerPrefs.SetInt("First_run", 1);
	}

	static string Launch(string language, int proxyPort)
	{
		CultureInfo.CurrentUICulture = new CultureInfo(language);
		// Port 1, used in one test, has no proxy answering, so the check reads 0 bytes.
		HttpClient.DefaultProxy = new WebProxy("127.0.0.1", proxyPort);
		return Program.Shown(Program.Launch());
	}

	[Fact]
	public void SnoozeCountsLaunchesDownToTheBanner()
	{
		PlayerPrefs.SetInt("temp_close", 2);
		Assert.Equal("no banner", Launch("en", web));
		Assert.Equal("baner_2", Launch("en", web));
	}

	[Fact]
	public void BannerFollowsOnlineLanguageVisitsAndFirstRun()
	{
		Assert.Equal("no banner", Launch("en", 1));
		Assert.Equal("baner_1", Launch("ru", web));
		Assert.Equal("baner_2", Launch("en", web));
		PlayerPrefs.SetInt("active_game_baner_2_0", 1);
		Assert.Equal("baner_1", Launch("en", web));
		PlayerPrefs.SetInt("First_run", 0);
		Assert.Equal("no banner", Launch("en", web));
	}

	[Fact]
	public void ButtonsHideSnoozeAndRewardStoreVisits()
	{
		var output = new StringWriter();
		Console.SetOut(output);
		PlayerPrefs.SetInt("temp_close", 2);
		var script = Program.Launch();
		script.baner_2.SetActive(true);
		script.baner_close(2);
		script.baner_1.SetActive(true);
		script.baner_close(1);
		Assert.Equal("no banner", Program.Shown(script));
		Assert.Equal(2000, PlayerPrefs.GetInt("pl_m"));
		// Bitwise AND yields 1 when both visit flags are 1.
		Assert.Equal(1, PlayerPrefs.GetInt("active_game_baner_1_0") & PlayerPrefs.GetInt("active_game_baner_2_0"));
		Assert.Equal(5, PlayerPrefs.GetInt("temp_close"));
		Assert.Contains("market://details?id=", output.ToString());
		PlayerPrefs.SetInt("temp_close", 0);
		script.baner_1.SetActive(true);
		script.baner_2.SetActive(true);
		script.baner_close(0);
		Assert.Equal("no banner", Program.Shown(script));
		Assert.Equal(5, PlayerPrefs.GetInt("temp_close"));
	}
}
