/*
 * Builds a fresh scene of the game's scripts and UI components, then treats the arguments as
 * commands: "wait" advances simulated time, "move" places an object, and any other word of the
 * form Object.Method calls that method through reflection with the following arguments. Afterwards
 * it prints the Unity_Banner's hasBanner result and, for every scene object, its active flag,
 * position, rotation and any text, fill or sprite size.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args) => Run(args);

	static T Add<T>(string name, Component parent = null) where T : Component, new()
	{
		GameObject gameObject = new GameObject(name);
		if (parent != null) gameObject.transform.SetParent(parent.transform);
		return gameObject.AddComponent<T>();
	}

	static GameObject Find(string name) => Engine.scene.First(g => g.name == name);

	public static void Run(params string[] args)
	{
		// Invariant culture keeps argument parsing and printed numbers the same whatever the
		// machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Clearing first lets Run be called repeatedly, as the tests do, without objects left from
		// an earlier run.
		Engine.scene.Clear();
		Add<AdsConfig>("AdsConfig");
		Add<LoadsAds>("Ads").text = Add<Text>("AdsText");
		Add<crosspromo>("Crosspromo");
		Add<crosspromostart>("CrosspromoStart");
		loding loading = Add<loding>("Loading");
		loading.slider = Add<Image>("Bar");
		loading.slider.fillAmount = 0;
		loading.progressText = Add<Text>("Progress");
		crosspromobanner banner = Add<crosspromobanner>("PromoBanner");
		Add<Image>("PromoImage", banner);
		Add<Button>("PromoClose", banner);
		crosspromobannerbig big = Add<crosspromobannerbig>("BigBanner");
		big.button = Add<Button>("BigButton", big);
		big.button.gameObject.AddComponent<Image>();
		Add<miniMapcam>("Minimap").player = new GameObject("Player").transform;
		Find("Minimap").transform.position = new Vector3(0, 20, 0);
		Add<lookAt>("Looker");
		new GameObject("Target") { tag = "Target" }.transform.position = new Vector3(10, 0, 10);
		Unity_Banner unityBanner = new Unity_Banner();

		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "wait")
			{
				Engine.Run(float.Parse(args[++i]));
			}
			else if (args[i] == "move")
			{
				Transform transform = Find(args[++i]).transform;
				// After the object name come x, y, z and a yaw in degrees; "move Player 5 0 -2 30"
				// places Player at (5, 0, -2) turned 30 degrees about the vertical axis.
				float[] v = args.Skip(i + 1).Take(4).Select(float.Parse).ToArray();
				i += 4;
				transform.position = new Vector3(v[0], v[1], v[2]);
				transform.eulerAngles = new Vector3(0, v[3], 0);
			}
			else
			{
				string[] call = args[i].Split('.');
				object[] targets = call[0] == "Unity_Banner" ? new object[] { unityBanner } : Find(call[0]).GetComponents<MonoBehaviour>();
				(object target, MethodInfo method) = targets.SelectMany(t => t.GetType().GetMethods().Select(m => (t, m))).Where(c => c.m.Name == call[1]).MinBy(c => c.m.GetParameters().Length);
				try
				{
					// Each parameter consumes the next argument as a string; exceptions thrown
					// inside the method are logged and the remaining commands still run.
					method.Invoke(target, method.GetParameters().Select(p => args[++i]).ToArray());
				}
				catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
			}
		}

		Console.WriteLine("Unity_Banner hasBanner=" + unityBanner.hasBanner());
		foreach (GameObject g in Engine.scene)
		{
			Text text = g.GetComponent<Text>();
			Image image = g.GetComponent<Image>();
			Console.WriteLine($"{g.name}: active={g.activeSelf} position={g.transform.position} euler={g.transform.eulerAngles}"
				+ (text == null ? "" : $" text=\"{text.text.Replace("\n", "\\n")}\"")
				+ (image == null ? "" : $" fill={image.fillAmount:0.##}")
				+ (image?.sprite == null ? "" : $" sprite={image.sprite.rect.width}x{image.sprite.rect.height}"));
		}
	}
}
