/*
 * Checks GUIAdjust.Start against hand-worked numbers: each test sets the screen through Scene,
 * fills public fields, calls Start and compares results. Several tests call Start again on the
 * same object after changing a field or the screen, first resetting a size whose expected value is
 * worked from its original.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// Screen and GUIAdjust.aspectX/aspectY are static, so no two tests may run at once.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GUIAdjustTests
{
	// Sets the screen and returns a GUIAdjust on its own object, as a scene holds it.
	static GUIAdjust Scene (int w, int h)
	{
		Screen.SetResolution (w, h, false);
		return new GameObject ().AddComponent<GUIAdjust> ();
	}

	static GUIText Text (int fontSize)
	{
		GUIText t = new GameObject ().AddComponent<GUIText> ();
		t.fontSize = fontSize;
		return t;
	}

	[Fact]
	public void BaseFallsBackAndRatiosAreScreenOverBase ()
	{
		GUIAdjust a = Scene (2048, 1152);
		a.Start ();
		// No base was set, so Start fills in 1024 by 768, and the ratios are 2048/1024 = 2 and
		// 1152/768 = 1.5.
		Assert.Equal (1024f, a.baseW);
		Assert.Equal (768f, a.baseH);
		Assert.Equal (2f, GUIAdjust.aspectX);
		Assert.Equal (1.5f, GUIAdjust.aspectY);
	}

	[Fact]
	public void BaseIsKeptWhenPositiveAndReplacedWhenNegativeOrNaN ()
	{
		GUIAdjust a = Scene (800, 600);
		a.baseW = 400;
		a.baseH = 200;
		a.Start ();
		// 600/200 = 3 shows the positive base was kept.
		Assert.Equal (3f, GUIAdjust.aspectY);
		a.baseW = -1;
		a.baseH = float.NaN;
		a.Start ();
		Assert.Equal (1024f, a.baseW);
		Assert.Equal (768f, a.baseH);
	}

	[Fact]
	public void TextsAreCentredAndScaled ()
	{
		GUIAdjust a = Scene (2048, 1536);
		a.texts = new[] { Text (10) };
		a.centreHorizontal = a.centreVertical = a.scale = true;
		a.Start ();
		// Centring puts the offset at half the screen, and the font doubles from 10 to 20.
		Assert.Equal (new Vector2 (1024, 768), a.texts[0].pixelOffset);
		Assert.Equal (20, a.texts[0].fontSize);
	}

	[Fact]
	public void TextScaleIsTheLargerRatioAndOnlyScaleUpKeepsItAtLeastOne ()
	{
		GUIAdjust a = Scene (1920, 1080);
		a.texts = new[] { Text (16) };
		a.centreVertical = a.scale = true;
		a.Start ();
		// The ratios are 1.875 and 1.40625; the font takes the larger, 16 × 1.875 = 30, and only y
		// is centred, at 540.
		Assert.Equal (30, a.texts[0].fontSize);
		Assert.Equal (new Vector2 (0, 540), a.texts[0].pixelOffset);
		Screen.SetResolution (512, 384, false);
		a.texts[0].fontSize = 16;
		a.Start ();
		// At 512 by 384 both ratios are 0.5, so 16 shrinks to 8, while onlyScaleUp below keeps 16.
		Assert.Equal (8, a.texts[0].fontSize);
		a.texts[0].fontSize = 16;
		a.onlyScaleUp = true;
		a.Start ();
		Assert.Equal (16, a.texts[0].fontSize);
	}

	[Fact]
	public void TextureIsScaledThenCentredWhileAtOriginThenForcedUnlessFullscreen ()
	{
		GUIAdjust a = Scene (2048, 1536);
		a.textures = new[] { new GameObject ().AddComponent<GUITexture> () };
		a.textures[0].pixelInset = new Rect (10, 20, 100, 50);
		a.scale = a.centreHorizontal = a.centreVertical = true;
		a.Start ();
		// The size doubles to 200 by 100, centred on that size: 1024 − 100 = 924, 768 − 50 = 718.
		Assert.Equal (new Rect (924, 718, 200, 100), a.textures[0].pixelInset);

		a.gameObject.transform.position = new Vector3 (5, 0, 0);
		a.textures[0].pixelInset = new Rect (10, 20, 100, 50);
		a.Start ();
		// With the object off x = 0, the left is only scaled, 10 × 2 = 20, while y stays centred.
		Assert.Equal (new Rect (20, 718, 200, 100), a.textures[0].pixelInset);

		a.scale = false;
		a.forceAbsolutes = true;
		a.forceXabsolute = 0.25f;
		a.forceYabsolute = 0;
		a.Start ();
		// Without scale the width stays 200; the forced x is 0.25 × 2048 − 100 = 412, and a forced
		// y of 0 leaves 718.
		Assert.Equal (new Rect (412, 718, 200, 100), a.textures[0].pixelInset);

		a.fullscreen = true;
		a.Start ();
		Assert.Equal (new Rect (0, 0, 2048, 1536), a.textures[0].pixelInset);
	}

	[Fact]
	public void OtherStuffIsScaledOnlyWithScale ()
	{
		GUIAdjust a = Scene (2048, 1536);
		GameObject g = new GameObject ();
		GUITexture tx = g.AddComponent<GUITexture> ();
		tx.pixelInset = new Rect (1, 2, 3, 4);
		GUIText t = g.AddComponent<GUIText> ();
		t.fontSize = 10;
		t.pixelOffset = new Vector2 (5, 6);
		a.otherStuff = new[] { g };
		a.Start ();
		Assert.Equal (10, t.fontSize);
		a.scale = true;
		a.Start ();
		// With scale the inset, offset and font size of that object all double.
		Assert.Equal (new Rect (2, 4, 6, 8), tx.pixelInset);
		Assert.Equal (20, t.fontSize);
		Assert.Equal (new Vector2 (10, 12), t.pixelOffset);
	}

	[Fact]
	public void SkinsAreScaledWithoutScale ()
	{
		GUIAdjust a = Scene (2048, 1536);
		a.skins = new[] { new GUIStyle () };
		a.skins[0].fontSize = 12;
		a.Start ();
		// Skins double from 12 to 24 even with scale false.
		Assert.Equal (24, a.skins[0].fontSize);
	}

	[Fact]
	public void EmptyBehaviourAttachesAndDoesNothing ()
	{
		GameObject g = new GameObject ();
		EmptyBehaviour e = g.AddComponent<EmptyBehaviour> ();
		// Finding e by MonoBehaviour shows EmptyBehaviour derives from it; the reflection check
		// finds no instance method declared on it.
		Assert.Same (e, g.GetComponent (typeof(MonoBehaviour)));
		Assert.Same (g, e.gameObject);
		Assert.Empty (typeof(EmptyBehaviour).GetMethods (BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
	}
}
