/*
 * Runs GUIAdjust outside the engine on a screen set from two command-line integers. It then prints
 * the two static ratios and every adjusted size, offset and inset, so the effect of one Start call
 * can be read from the console.
 */
using System;
using UnityEngine;

// Does the engine's part for one scene: sets the screen from the two arguments, builds the
// objects with their inspector values, and calls Start () as the first frame does.
Screen.SetResolution (int.Parse (args[0]), int.Parse (args[1]), false);

GUIText title = new GameObject ().AddComponent<GUIText> ();
title.fontSize = 32;
GUIText subtitle = new GameObject ().AddComponent<GUIText> ();
subtitle.fontSize = 18;
GUITexture logo = new GameObject ().AddComponent<GUITexture> ();
logo.pixelInset = new Rect (0, 0, 256, 128);

// The button holds a texture and a text on one object and is handed over only through otherStuff,
// so the sizes printed for it show what Start does to that object's components.
GameObject button = new GameObject ();
GUITexture buttonTexture = button.AddComponent<GUITexture> ();
buttonTexture.pixelInset = new Rect (10, 10, 120, 40);
GUIText buttonText = button.AddComponent<GUIText> ();
buttonText.fontSize = 14;
buttonText.pixelOffset = new Vector2 (20, 12);

GUIStyle style = new GUIStyle ();
style.fontSize = 16;
// This EmptyBehaviour is attached to its own object but never handed to adjust.
new GameObject ().AddComponent<EmptyBehaviour> ();

GUIAdjust adjust = new GameObject ().AddComponent<GUIAdjust> ();
adjust.texts = new GUIText[] { title, subtitle };
adjust.textures = new GUITexture[] { logo };
adjust.otherStuff = new GameObject[] { button };
adjust.skins = new GUIStyle[] { style };
adjust.scale = true;
adjust.centreHorizontal = true;
adjust.centreVertical = true;
// Start reads every field set above, so all of them must be in place before this call.
adjust.Start ();

// aspectX and aspectY are static, so they are read off the class rather than from adjust.
Console.WriteLine ("aspectX " + GUIAdjust.aspectX + ", aspectY " + GUIAdjust.aspectY);
foreach (GUIText t in adjust.texts)
	Console.WriteLine ("text font size " + t.fontSize + ", offset " + t.pixelOffset);
Console.WriteLine ("texture inset " + logo.pixelInset);
Console.WriteLine ("otherStuff inset " + buttonTexture.pixelInset + ", font size " + buttonText.fontSize + ", offset " + buttonText.pixelOffset);
Console.WriteLine ("style font size " + style.fontSize);
