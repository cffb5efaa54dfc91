/*
 * xUnit tests that run the example program with a command string and check the captured console
 * output for logged SDK calls and printed scene state. A static constructor starts a local HTTP
 * server on a free loopback port, answering /scrape/data with the current data field and any other
 * path from the file of that path under the crosspromo-api folder, and sends WWW requests there
 * through WWW_ORIGIN. Before each run, static non-public fields whose names start with an
 * underscore are reset to null, so lazily created singletons are built and initialised again.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
	static string api = AppContext.BaseDirectory + "../../../../stubs/crosspromo-api", data = "";

	static JobTests()
	{
		// Binding port 0 lets the operating system choose a free port, which is read back and
		// released for the HTTP listener to claim.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		string origin = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		HttpListener server = new HttpListener();
		server.Prefixes.Add(origin + "/");
		server.Start();
		Task.Run(() =>
		{
			while (true)
			{
				HttpListenerContext context = server.GetContext();
				string path = context.Request.Url.AbsolutePath;
				context.Response.OutputStream.Write(path == "/scrape/data" ? Encoding.UTF8.GetBytes(data) : File.ReadAllBytes(api + path));
				context.Response.Close();
			}
		});
		Environment.SetEnvironmentVariable("WWW_ORIGIN", origin);
	}

	static string Run(string commands)
	{
		// Only the assembly holding LoadsAds is scanned; nulling fields such as _instance makes
		// the next Instance() call construct and initialise a fresh object, so ad state from one
		// test does not carry into the next.
		foreach (FieldInfo field in typeof(LoadsAds).Assembly.GetTypes().SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.NonPublic)).Where(field => field.Name.StartsWith("_")))
		{
			field.SetValue(null, null);
		}
		StringWriter output = new StringWriter();
		// Debug.Log writes to the console here, so redirecting it turns every logged SDK call into
		// searchable text.
		Console.SetOut(output);
		Program.Run(commands.Split(' '));
		return output.ToString();
	}

	static void Ordered(string output, params string[] parts)
	{
		int at = 0;
		foreach (string part in parts)
		{
			// Each part is searched from where the previous one began, so the parts must appear in
			// the given order.
			at = output.IndexOf(part, at);
			Assert.True(at >= 0, part);
		}
	}

	[Fact]
	public void StartStartsEveryNetwork()
	{
		Ordered(Run("wait 0.1"), "IronSource.init", "InterstitialAd.LoadAd", "Brigde.LoadAds", "Chartboost.cacheInterstitial", "AppLovin.InitializeSdk", "Advertisement.Initialize");
	}

	[Fact]
	public void PurchasedStartsAndShowsNoAds()
	{
		PlayerPrefs.SetInt("productPurchased", 1);
		string output = Run("wait 4 Ads.LoadAd Ads.LoadBanner Crosspromo.LoadAdsInters Crosspromo.DisplayAds Crosspromo.LogEvent still");
		PlayerPrefs.SetInt("productPurchased", 0);
		Assert.All(new[] { "IronSource", "AdView", "Brigde.LoadAds", "Brigde.Call" }, shown => Assert.DoesNotContain(shown, output));
		// The activity prints as com.unity3d.player.UnityPlayer.currentActivity because GetStatic
		// names its object as the class name, a dot and the field name.
		Assert.Contains("Brigde.LogEvent(com.unity3d.player.UnityPlayer.currentActivity, still)", output);
	}

	[Fact]
	public void BannerLoadsShowsAndHides()
	{
		Ordered(Run("Ads.LoadBanner Ads.ShowBanner Ads.HideBanner"), "AdView.LoadAd YOUR_FACEBOOK_BANNER_PLACEMENT_ID", "Banner loaded.", "AdView.Show BOTTOM", "AdView.Dispose");
		Assert.True(FB_Banner.Instance(null).hasBanner());
	}

	[Fact]
	public void UnityBannerLoadsShowsAndHides()
	{
		Ordered(Run("Unity_Banner.loadBanner Unity_Banner.ShowBanner Unity_Banner.HideBanner"), "Banner.Load banner", "Banner.Show banner", "Banner.Hide", "hasBanner=True");
	}

	[Fact]
	public void LoadAdShowsReadyNetworksInQueueOrderThenReloads()
	{
		string output = Run("wait 0.1" + string.Concat(Enumerable.Repeat(" Ads.LoadAd", 8)));
		Ordered(output, "InterstitialAd.Show", "Advertisement.Show", "AppLovin.Show", "Chartboost.show", "IronSource.show", "Brigde.Call", "InterstitialAd.LoadAd", "AppLovin.Preload", "InterstitialAd.Show");
		// Splitting on "AppLovin.Show" yields one more piece than there are occurrences, so a
		// single piece after Skip(1) means it was shown exactly once.
		Assert.Single(output.Split("AppLovin.Show").Skip(1));
	}

	[Fact]
	public void QueueReportWritesQueueAndStates()
	{
		Assert.Contains("CustomeAds\\nN_CustomAds avaiable : True\\nN_ChartBoost avaiable : True\\nN_UnityAds avaiable : True\\nUnity ads : True\\n", Run("wait 0.1 Ads.printQueuePeek"));
	}

	[Fact]
	public void NetworkButtonsLoadAndShow()
	{
		Ordered(Run("wait 0.1 Ads.ShowChartBoost Ads.LoadChartBoost Ads.ShowUnityAd Ads.LoadUnityAd"), "Chartboost.show", "Chartboost.cache", "Advertisement.Show video", "Advertisement.Load video");
	}

	[Fact]
	public void ChartboostEventsReachTheAdsText()
	{
		Run("wait 0.1 Ads.ShowChartBoost");
		Assert.False(N_ChartBoost.Instance().IsAviableIntersitial());
		// The stub raises didCacheInterstitial synchronously, so availability changes before the
		// next line; the null location below raises the failure event with InvalidLocation
		// instead.
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
		Assert.True(N_ChartBoost.Instance().IsAviableIntersitial());
		ChartboostSDK.Chartboost.cacheInterstitial(null);
		Assert.EndsWith("didCacheInterstitial\ndidFailToLoadInterstitialInvalidLocation\n", Engine.scene.First(g => g.name == "AdsText").GetComponent<Text>().text);
	}

	[Fact]
	public void CrosspromoStartLoadsThenShowsThreeSecondsLater()
	{
		Ordered(Run("wait 2.9 Crosspromo.LogEvent mark wait 0.2"), "Brigde.LoadAds(com.unity3d.player.UnityPlayer.currentActivity)", "mark)", "Brigde.Call(com.unity3d.player.UnityPlayer.currentActivity, q)");
	}

	[Fact]
	public void PromoBannersShowOnceDataArrivesOpenTheStoreAndClose()
	{
		data = File.ReadAllText(api + "/scrape/data");
		Assert.Contains("PromoImage: active=False", Run("wait 0.0625"));
		string output = Run("wait 0.2 PromoBanner.BannerClick BigBanner.BannerClick PromoBanner.close");
		Ordered(output, "details?id=com.example.promo", "from banner)", "details?id=com.example.promo", "from big banner)", "BigButton: active=True", "sprite=320x100");
		Assert.DoesNotContain("PromoImage", output);
	}

	[Fact]
	public void PromoBannersWithoutPackageOrDataOpenNothing()
	{
		foreach (string reply in new[] { "{\"pakagenname\":\"\"}", "" })
		{
			data = reply;
			string output = Run("wait 0.2 PromoBanner.BannerClick BigBanner.BannerClick");
			Assert.DoesNotContain("OpenURL", output);
			Ordered(output, "from banner)", "from big banner)");
		}
	}

	[Fact]
	public void LoadingScreenFillsThenFollowsTheSceneLoad()
	{
		Assert.Contains("text=\"0%\"", Run("wait 0.5"));
		Ordered(Run("wait 2.5"), "fill=0.34", "text=\"34%\"");
		Ordered(Run("wait 3.5"), "LoadSceneAsync 1", "fill=0.72", "text=\"72%\"");
	}

	[Fact]
	public void LookerFindsTargetAfterASecondAndFollowsIt()
	{
		Assert.Contains("Looker: active=True position=(0, 0, 0) euler=(0, 0, 0)", Run("wait 0.9"));
		// With the Looker at the origin and Target moved to (0, 10, -10), LookAt gives pitch
		// -atan2(10, sqrt(0 + 100)) = -45, wrapped to 315, and yaw atan2(0, -10) = 180.
		Assert.Contains("Looker: active=True position=(0, 0, 0) euler=(315, 180, 0)", Run("wait 1.5 move Target 0 10 -10 0 wait 0.1"));
	}

	[Fact]
	public void MinimapFollowsPlayerFromAbove()
	{
		// The expected pose puts the minimap over the player's x and z at the height of 20 that
		// Program gives it, pitched 90 and turned with the player's 30-degree yaw.
		Assert.Contains("Minimap: active=True position=(5, 20, -2) euler=(90, 30, 0)", Run("move Player 5 0 -2 30 wait 0.0625"));
	}
}
