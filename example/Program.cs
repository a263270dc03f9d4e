// Plays the engine's part: sets up the scene's two objects, then runs a frame for each line of input,
// the text of a control to click, esc for Escape, or an empty line to let a frame pass.
using System;
using UnityEngine;

Settings settings=new Settings();
settings.skin=new GUISkin();
TrackTiling track=new TrackTiling();
track.greenTrack=new Material { name="greenTrack" };		//the scene's art is not in this project
track.rainbowTrack=new Material { name="rainbowTrack" };
settings.SendMessage("Start");
track.SendMessage("Start");

string line="";
for (int frame=0;line!=null && Application.requestedLevel!=0;frame++) {
	Time.time=frame/12f;
	Input.keyDown=line=="esc" ? KeyCode.Escape : KeyCode.None;
	settings.SendMessage("Update");
	track.SendMessage("Update");
	GUI.click=line;												//the input event
	settings.SendMessage("OnGUI");
	GUI.click=null;												//the repaint
	GUI.drawn.Clear();
	settings.SendMessage("OnGUI");
	Material material=track.renderer.sharedMaterial;
	Console.WriteLine(string.Join(" ",GUI.drawn)+" | "+material.name+" offset "+material.GetTextureOffset("_MainTex")+" scale "+material.GetTextureScale("_MainTex"));
	line=Console.ReadLine();
}
PlayerPrefs.Save();												//as Unity does on quit
