// The host's part of the game: what Unity and the game's scenes would do. Builds the first scene (LogoView), registers
// the builders of the levels the code loads by name ("Sync", "Movie"), runs the engine's frame loop, and stands in for
// the screen and the touch input with a text console (see Program.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Game time per frame. Wait runs whole frames only, so a wait is rounded up to a multiple of
	/// this.
	/// </summary>
	public const float FrameSeconds = 0.1f;

	public static void Start()
	{
		Engine.Reset();
		Application.RegisterLevel("Sync", BuildSync);
		Application.RegisterLevel("Movie", BuildMovie);
		new GameObject("LogoView").AddComponent<LogoView>();
	}

	// The "Sync" scene: the SceneManager object with what its scene gives it.
	static void BuildSync()
	{
		GameObject go = new GameObject("SceneManager");
		// The object is kept inactive while its fields are wired and activated only at the end, so
		// nothing on it starts with a field still unset.
		go.SetActive(false);
		SceneManager sm = go.AddComponent<SceneManager>();
		sm.root = Child(go, "UIRoot").AddComponent<UIRoot>();
		Child(sm.root.gameObject, "Camera").AddComponent<Camera>();
		sm.noticeView = Child(go, "NoticeView").AddComponent<NoticeSceneView>();
		sm.noticeView.root = Child(sm.noticeView.gameObject, "Root").transform;
		sm.noticeView.root2 = Child(sm.noticeView.gameObject, "Root2").transform;
		sm.versionController = Child(go, "VersionController").AddComponent<VersionController>();
		// When the variable is unset, the version is empty rather than null.
		sm.versionController.minApkVersion = Environment.GetEnvironmentVariable("TK_MIN_APK_VERSION") ?? "";
		sm.audioListener = go.AddComponent<AudioListener>();
		sm.cachedComponentParent = Child(go, "CachedComponents").transform;
		go.AddComponent<ResponseParser>();
		go.AddComponent<SecondUpdater>();
		go.SetActive(true);
	}

	// The "Movie" scene: the intro's sequences, then "Sync".
	static void BuildMovie()
	{
		GameObject go = new GameObject("GuideMovieView");
		go.SetActive(false);
		GuideMovieView movie = go.AddComponent<GuideMovieView>();
		movie.LoadName = "Sync";
		movie.mCamera = Child(go, "Camera").AddComponent<Camera>();
		movie.sequences = new iTweenSequence[3];
		for (int i = 0; i < movie.sequences.Length; i++)
		{
			GameObject seq = Child(go, "Sequence" + i);
			seq.SetActive(false);
			movie.sequences[i] = seq.AddComponent<iTweenSequence>();
			movie.sequences[i].duration = 3f;
		}
		go.SetActive(true);
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	// Runs the frames of that much game time, giving the network a little real time between frames.
	public static void Wait(float seconds)
	{
		// The 1e-4 margin absorbs float drift in t, so Wait(0.3) runs 3 frames and never a fourth
		// when t sums to just under 0.3. A partial frame rounds up: Wait(0.25) runs 3 frames.
		// Wait(0) runs none.
		for (float t = 0; t < seconds - 1e-4f; t += FrameSeconds)
		{
			Engine.Frame(FrameSeconds);
			System.Threading.Thread.Sleep(20);
		}
	}

	static IEnumerable<MonoBehaviour> Scripts()
	{
		Assembly game = typeof(SceneManager).Assembly;
		// Only active scripts from the game's own assembly count, so engine and plugin components
		// never show up in Show or match Find.
		return UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().Where(m => m.GetType().Assembly == game && m.gameObject.activeInHierarchy);
	}

	public static T Find<T>() where T : MonoBehaviour
	{
		return (T)Find(typeof(T).Name);
	}

	// "<Class>" the last active one, "<Class>.n" the n-th (from 0)
	public static MonoBehaviour Find(string name)
	{
		string[] p = name.Split('.');
		IEnumerable<MonoBehaviour> all = Scripts().Where(m => m.GetType().Name == p[0]);
		// An index that is not a number throws FormatException. An index past the end gives null,
		// which callers report as "no active".
		return p.Length > 1 ? all.ElementAtOrDefault(int.Parse(p[1])) : all.LastOrDefault();
	}

	// "drag <Class>[.n] <Class>[.n]": press the first, drag it onto the second and let go there
	static string Drag(MonoBehaviour a, MonoBehaviour b)
	{
		if (a == null || b == null) return "nothing to drag\n";
		// The hit is set to b before any message is sent, so the drag and drop handlers see b as
		// the target. The press is released last.
		UICamera.lastHit = new RaycastHit { collider = b.collider };
		a.gameObject.SendMessage("OnDrag", Vector2.zero, SendMessageOptions.DontRequireReceiver);
		b.gameObject.SendMessage("OnDrop", a.gameObject, SendMessageOptions.DontRequireReceiver);
		a.gameObject.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		return "";
	}

	// "pinch <delta>", "swipe <dx> <dy>", "tap <Class>[.n]" (the ray hits it): the active recognizer raises the gesture, as FingerGestures does
	static string Touch<T>(params Gesture[] gestures) where T : GestureRecognizer
	{
		T r = UnityEngine.Object.FindObjectsOfType<T>().LastOrDefault(x => x.gameObject.activeInHierarchy);
		if (r == null) return "no active " + typeof(T).Name + "\n";
		foreach (Gesture g in gestures) r.Raise(g);
		return "";
	}

	static float F(string s)
	{
		return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
	}

	// What the screen shows: each active script of the game with its labels, inputs and buttons; the map camera; the music playing.
	public static string Show()
	{
		StringBuilder sb = new StringBuilder();
		foreach (MonoBehaviour m in Scripts())
		{
			// Buttons are listed under the script they call rather than as scripts of their own.
			if (m is UIButtonEventScript) continue;
			SceneViewer viewer = m as SceneViewer;
			sb.Append(m.GetType().Name).Append(viewer != null ? " scene " + viewer.SceneId : "").Append('\n');
			if (m is FG_Handler) sb.Append("  camera ").Append(m.transform.position).Append(" fov ").Append(m.camera.fov).Append('\n');
			foreach (FieldInfo f in m.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
			{
				object v = f.GetValue(m);
				UILabel label = v as UILabel;
				UIInput input = v as UIInput;
				if (label != null && label.gameObject.activeInHierarchy) sb.Append("  label ").Append(f.Name).Append(": ").Append(label.text).Append('\n');
				if (v is UILabel[]) foreach (UILabel l in (UILabel[])v) if (l != null && l.gameObject.activeInHierarchy) sb.Append("  label ").Append(f.Name).Append(": ").Append(l.text).Append('\n');
				// A password input shows one star per character, so the length is visible but the
				// text is not.
				if (input != null && input.gameObject.activeInHierarchy) sb.Append("  input ").Append(f.Name).Append(": ").Append(input.label != null && input.label.password ? new string('*', input.text.Length) : input.text).Append('\n');
			}
			foreach (UIButtonEventScript b in m.GetComponentsInChildren<UIButtonEventScript>())
				if (b.gameObject.activeInHierarchy && b.receiver == m.gameObject) sb.Append("  button ").Append(b.functionName).Append(b.keyEvent != 0 ? " " + b.keyEvent : "").Append('\n');
		}
		foreach (AudioSource a in UnityEngine.Object.FindObjectsOfType<AudioSource>())
			if (a.isPlaying) sb.Append("audio ").Append(a.clip.name).Append(a.loop ? " loop" : "").Append('\n');
		return sb.ToString();
	}

	// One console line: "show", "wait N", "drag <Class> <Class>", "<Class> <handler> [int|true|false]" (a click), "<Class> <GameObject field> [n]" (a click on that child), "<Class> <input field> <text>" (typing).
	public static string Do(string line)
	{
		// A line is split into at most three words, and the third keeps its spaces, so typed text
		// may contain them.
		string[] w = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return "";
		if (w[0] == "show") return Show();
		if (w[0] == "drag" && w.Length > 2) return Drag(Find(w[1]), Find(w[2]));
		if (w[0] == "wait" && w.Length > 1) { Wait(F(w[1])); return ""; }
		if (w[0] == "pinch" && w.Length > 1) return Touch<PinchRecognizer>(new PinchGesture { Delta = F(w[1]) });
		if (w[0] == "swipe" && w.Length > 2) return Touch<DragRecognizer>(new DragGesture { State = GestureRecognitionState.InProgress, DeltaMove = new Vector2(F(w[1]), F(w[2])) }, new DragGesture { State = GestureRecognitionState.Ended });
		if (w[0] == "tap" && w.Length > 1)
		{
			MonoBehaviour t = Find(w[1]);
			if (t == null) return "no active " + w[1] + "\n";
			// The collider is set before the gesture is raised so that the ray from the screen
			// centre hits it.
			Physics.Touched = t.collider;
			return Touch<TapRecognizer>(new TapGesture { Position = new Vector2(Screen.width / 2, Screen.height / 2) });
		}
		MonoBehaviour m = w.Length > 1 ? Find(w[0]) : null;
		if (m == null) return "no active " + w[0] + "\n";
		BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		FieldInfo field = m.GetType().GetField(w[1], all);
		object c = field != null ? field.GetValue(m) : null;
		int n;
		// An index that is not a number, or is out of range, gives null. The line then falls
		// through and is refused as "no input".
		if (c is GameObject[] && w.Length > 2) c = int.TryParse(w[2], out n) ? ((GameObject[])c).ElementAtOrDefault(n) : null;
		if (c is GameObject)
		{
			// a child object that takes its own clicks (UIEventListener)
			if (!((GameObject)c).activeInHierarchy) return w[1] + " is hidden\n";
			((GameObject)c).SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			return "";
		}
		if (field != null && w.Length > 2)
		{
			object v = field.GetValue(m);
			if (v is UIInput) ((UIInput)v).text = w[2];
			else if (v is UILabel) ((UILabel)v).text = w[2];
			else return w[1] + " is no input\n";
			return "";
		}
		// A third word is tried as a bool before an int, so "true" sends a bool and "5" an int.
		// Anything else is refused when no button matches.
		bool b;
		// through the screen's own button for that handler where it has one, as a touch would
		UIButtonEventScript button = m.GetComponentsInChildren<UIButtonEventScript>().FirstOrDefault(x => x.receiver == m.gameObject
			&& x.functionName == w[1] && x.gameObject.activeInHierarchy && (w.Length < 3 ? x.keyEvent == 0 : x.keyEvent.ToString() == w[2]));
		// The button must be active and call this handler on this object. With no third word it
		// must have no keyEvent; otherwise its keyEvent must read as the third word.
		if (button != null) button.gameObject.SendMessage("OnClick");
		else if (w.Length > 2 && !bool.TryParse(w[2], out b) && !int.TryParse(w[2], out n)) return w[2] + " is neither true, false nor a number\n";
		else if (w.Length > 2) m.gameObject.SendMessage(w[1], bool.TryParse(w[2], out b) ? (object)b : int.Parse(w[2]));
		else m.gameObject.SendMessage(w[1]);
		return "";
	}
}
