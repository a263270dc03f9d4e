// A stand-in for the Unity engine's API that the scripts call, not the engine: it draws and plays nothing.
// GUI records what each control shows and answers the click that the caller names; PlayerPrefs keeps
// ints in memory, read from and saved to a Key=Value text file.
using System.Reflection;

namespace UnityEngine {

public class MonoBehaviour {
	public AudioSource audio=new AudioSource();				//as if the scene had attached them
	public Renderer renderer=new Renderer();

	public void SendMessage (string methodName) {			//calls the behaviour's method, private or not, as the engine does
		// A method the type lacks leaves GetMethod null, so this throws, where Unity only logs an
		// error.
		GetType().GetMethod(methodName,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic).Invoke(this,null);
	}
}

public class AudioSource {
	public void Play () {}									//the click sound is missing art
}

public class Renderer {
	public Material sharedMaterial;
	Material instance;

	public Material material {								//as in Unity, reading it first gives the renderer its own copy
		get { if (sharedMaterial!=null && sharedMaterial!=instance) sharedMaterial=instance=new Material(sharedMaterial); return sharedMaterial; }
		set { sharedMaterial=value; }
	}
}

public class Material {
	public string name;										//a blank placeholder for the track's art
	Dictionary<string,Vector2> offsets=new Dictionary<string,Vector2>();
	Dictionary<string,Vector2> scales=new Dictionary<string,Vector2>();

	public Material () {}
	public Material (Material source) {
		name=source.name+" (Instance)";
		offsets=new Dictionary<string,Vector2>(source.offsets);
		scales=new Dictionary<string,Vector2>(source.scales);
	}
	public void SetTextureOffset (string property,Vector2 offset) { offsets[property]=offset; }
	public void SetTextureScale (string property,Vector2 scale) { scales[property]=scale; }
	public Vector2 GetTextureOffset (string property) { return offsets.GetValueOrDefault(property); }
	public Vector2 GetTextureScale (string property) { return scales.GetValueOrDefault(property,new Vector2(1,1)); }
}

public struct Vector2 {
	public float x;
	public float y;

	public Vector2 (float x,float y) { this.x=x; this.y=y; }
	public override string ToString () { return "("+x.ToString("0.###")+", "+y.ToString("0.###")+")"; }
}

public struct Rect {
	public Rect (float x,float y,float width,float height) {}	//nothing is drawn, so the place is not kept
}

public class GUISkin {}

public static class GUI {
	public static GUISkin skin;
	public static string click;								//the text of the control clicked in this OnGUI call
	public static List<string> drawn=new List<string>();	//what the controls showed, in order

	public static bool Toggle (Rect position,bool value,string text) {
		drawn.Add((value ? "[x]" : "[ ]")+text);
		return text.Trim()==click ? !value : value;
	}
	public static bool Button (Rect position,string text) {
		drawn.Add("["+text+"]");
		return text.Trim()==click;
	}
	public static void Label (Rect position,string text) { drawn.Add(text); }
	public static void Box (Rect position,string text) { drawn.Add(text); }
}

public static class Screen {
	/// <summary>
	/// The size is fixed here, unlike Unity, which gives the window's size.
	/// </summary>
	public static int width=800;
	public static int height=600;
}

public enum KeyCode { None, Escape }

public static class Input {
	public static KeyCode keyDown;							//the key pressed in this frame
	public static bool GetKeyDown (KeyCode key) { return key==keyDown; }
}

public static class Application {
	public static int requestedLevel=-1;					//the level last asked for
	/// <summary>
	/// This only records the index, unlike Unity, which loads that scene.
	/// </summary>
	public static void LoadLevel (int index) { requestedLevel=index; }
}

public static class Time {
	public static float time;								//seconds of game time, set by whoever plays the engine
}

public static class PlayerPrefs {
	static string path=Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
	static Dictionary<string,int> prefs;

	static Dictionary<string,int> Prefs () {				//read at first use; a missing file is no prefs
		if (prefs==null) {
			prefs=new Dictionary<string,int>();
			if (File.Exists(path))
				foreach (string line in File.ReadAllLines(path)) {
					string[] pair=line.Split('=');
					prefs[pair[0].Trim()]=int.Parse(pair[1]);
				}
		}
		return prefs;
	}
	public static int GetInt (string key) { return Prefs().GetValueOrDefault(key); }
	public static void SetInt (string key,int value) { Prefs()[key]=value; }
	public static void Save () { File.WriteAllLines(path,Prefs().Select(p => p.Key+"="+p.Value)); }
}

}
