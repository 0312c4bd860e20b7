using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

// The host's part of the Unity player: loads scene 0, runs frames at 60 a second and turns typed
// commands into button presses, keys, touches and tilt. Debug.Log goes to standard error.
public static class Player
{
	static void Main()
	{
		Scenes.Register();
		Load("0");
		string line;
		while (!Application.isQuitting && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			try
			{
				Console.Write(Do(line));
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
			{
				Console.WriteLine(e.Message);
			}
		}
		Application.Quit();
	}

	// Loads a scene by index or name; it is built when the frame ends and started on the next.
	public static void Load(string scene)
	{
		if (int.TryParse(scene, out int index))
		{
			Application.LoadLevel(index);
		}
		else
		{
			Application.LoadLevel(scene);
		}
		Run(1);
	}

	// Runs frames, and one more where a scene was loaded, so that it has started.
	public static void Run(int frames)
	{
		GameManager scene = GameManager.Instance;
		for (int i = 0; i < frames; i++)
		{
			PlayerLoop.Frame();
		}
		if (scene != GameManager.Instance)
		{
			PlayerLoop.Frame();
		}
	}

	// Runs one command line and returns what it prints.
	public static string Do(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.FirstOrDefault())
		{
			case null:
				return "";
			case "call":
				return Call(w[1], w.Skip(2).FirstOrDefault());
			case "key":
				KeyCode key = Enum.Parse<KeyCode>(w[1]);
				Input.keysDown.Add(key);
				Run(1);
				Input.keysDown.Clear();
				Input.keysUp.Add(key);
				Run(1);
				Input.keysUp.Clear();
				return "";
			case "touch":
				Input.touches = new[] { new Touch { deltaPosition = new Vector2(Number(w[1]), Number(w[2])) } };
				Run(1);
				Input.touches = new Touch[0];
				return "";
			case "tilt":
				Input.acceleration = new Vector3(Number(w[1]), Number(w[2]), 0);
				Run(1);
				return "";
			case "slider":
				zoommanager zoom = (zoommanager)UnityEngine.Object.FindObjectsOfType(typeof(zoommanager)).FirstOrDefault();
				if (zoom == null)
				{
					return "no scope here\n";
				}
				zoom.Slider.GetComponent<Scrollbar>().value = Number(w[1]);
				zoom.onvaluchaged();
				Run(1);
				return "";
			case "run":
				Run((int)Math.Round(Number(w[1]) * 60));
				return "";
			case "load":
				Load(w[1]);
				return "";
			case "show":
				return Show();
			default:
				return "commands: call Type.Method [arg], key Escape|Delete|Z, touch dx dy, tilt x y, slider v, run s, load n, show, quit\n";
		}
	}

	// Calls a public method of the first active component of the type, as a UI button does, and
	// prints what it returns.
	static string Call(string target, string arg)
	{
		string[] parts = target.Split('.');
		Type type = typeof(GUIManager).Assembly.GetType(parts[0]);
		UnityEngine.Object component = type == null ? null : UnityEngine.Object.FindObjectsOfType(type).FirstOrDefault();
		MethodInfo method = type?.GetMethod(parts.Last());
		if (component == null || method == null)
		{
			return "no active " + target + "\n";
		}
		object result = null;
		try
		{
			result = method.Invoke(component, method.GetParameters().Select(p => Convert.ChangeType(arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
		}
		catch (TargetInvocationException e)
		{
			Debug.LogException(e.InnerException);
		}
		Run(1);
		return result == null ? "" : result + "\n";
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	// The screen: level and state, the GUIManager objects shown (with their scale), the texts, health,
	// the scope's zoom, each enemy collider seen from the crosshair, the gun models, the follow
	// camera and the rotor.
	static string Show()
	{
		StringBuilder s = new StringBuilder("level " + Application.loadedLevel + "  " + GameManager.Instance.mainstate + "\nshown:");
		foreach (FieldInfo f in typeof(GUIManager).GetFields())
		{
			foreach (object o in f.GetValue(GUIManager.Instance) as GameObject[] ?? new[] { f.GetValue(GUIManager.Instance) })
			{
				if (o is GameObject g && g.activeInHierarchy)
				{
					s.Append(' ').Append(g.name).Append(g.transform.localScale.x == 1 ? "" : FormattableString.Invariant($"(x{g.transform.localScale.x:F2})"));
				}
			}
		}
		s.AppendLine();
		foreach (Text t in UnityEngine.Object.FindObjectsOfType(typeof(Text)).Where(t => !string.IsNullOrEmpty(((Text)t).text)))
		{
			s.AppendLine(t.name + ": " + t.text);
		}
		foreach (Slider health in UnityEngine.Object.FindObjectsOfType(typeof(Slider)))
		{
			s.AppendLine(health.name + ": " + health.value);
		}
		foreach (Scrollbar zoom in UnityEngine.Object.FindObjectsOfType(typeof(Scrollbar)))
		{
			s.AppendLine(zoom.name + ": " + zoom.value + ", field of view " + GunHanddle.instance.GetComponent<Camera>().fieldOfView);
		}
		foreach (Collider c in UnityEngine.Object.FindObjectsOfType(typeof(Collider)))
		{
			bloodprojector enemy = c.GetComponentInParent<bloodprojector>();
			if (enemy != null && GunHanddle.instance)
			{
				Vector2 aim = Offset(c.transform.position);
				float metres = (c.transform.position - GunHanddle.instance.transform.position).magnitude;
				s.AppendFormat(CultureInfo.InvariantCulture, "enemy {0}/{1}{2}: {3:F2} right, {4:F2} up, {5:F0} m{6}\n", enemy.name, c.name,
					enemy.blood.activeSelf ? " (hit)" : "", aim.x, aim.y, metres,
					enemy.GetComponent<Animator>() ? ", animation " + enemy.GetComponent<Animator>().GetInteger("EnemState") : "");
			}
		}
		foreach (Guns guns in UnityEngine.Object.FindObjectsOfType(typeof(Guns)))
		{
			s.AppendLine("gun models shown: " + string.Join(" ", new[] { guns.gun1, guns.gun2, guns.gun3 }.Where(g => g.activeSelf).Select(g => g.name)));
		}
		foreach (SmoothFollow follow in UnityEngine.Object.FindObjectsOfType(typeof(SmoothFollow)))
		{
			Vector3 gap = follow.transform.position - follow.target.position;
			s.AppendFormat(CultureInfo.InvariantCulture, "{0} follows {1}: {2:F1} m away, {3:F1} m up\n", follow.name, follow.target.name, MathF.Sqrt(gap.x * gap.x + gap.z * gap.z), gap.y);
		}
		foreach (flyinghelli rotor in UnityEngine.Object.FindObjectsOfType(typeof(flyinghelli)))
		{
			s.AppendFormat(CultureInfo.InvariantCulture, "{0} turned to {1:F0} degrees\n", rotor.name, rotor.transform.localRotation.eulerAngles.y);
		}
		return s.ToString();
	}

	// Degrees right and up from the crosshair to a point: the turn that aims at it.
	public static Vector2 Offset(Vector3 point)
	{
		Transform scope = GunHanddle.instance.transform;
		Vector3 d = point - scope.position;
		float yaw = MathF.Atan2(d.x, d.z) * Mathf.Rad2Deg;
		float pitch = MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg;
		return new Vector2(Wrap(yaw - scope.eulerAngles.y), Wrap(pitch + scope.eulerAngles.x));
	}

	static float Wrap(float degrees) { return ((degrees % 360) + 540) % 360 - 180; }
}
