/*
 * Rescales and repositions Unity GUI texts, textures, styles and listed objects once, in Start, to
 * fit the current screen. Start fills in unset base dimensions from the defaults, stores the
 * screen-to-base ratios in the static aspectX and aspectY, and takes the larger ratio as the scale
 * factor. That factor is then applied to font sizes, pixel insets and offsets, as the component's
 * boolean options select.
 */
using UnityEngine;

public class GUIAdjust : MonoBehaviour
{
//
//	GUI adjusting script
//
	public float baseW;
	public float baseH;
	public bool centreHorizontal;
	public bool centreVertical;

    public GUIText[] texts;
	public GUITexture[] textures;

	public bool fullscreen;
	public bool scale;
	public bool onlyScaleUp;

	public GUIStyle[]	skins;

	public GameObject[] otherStuff;

	public bool forceAbsolutes;
	public float forceXabsolute = -1;
	public float forceYabsolute = -1;

// Use this for initialization
	public void Start ()
	{
		// A base size that is zero, negative or NaN falls back to 1024x768.
		if (!(baseW > 0))
			baseW = defaultW;
		if (!(baseH > 0))
			baseH = defaultH;

		aspectX = Screen.width / baseW;
		aspectY = Screen.height / baseH;

		// Example: a 1920x1080 screen against 1024x768 gives ratios of 1.875 and 1.40625, so the
		// scale is 1.875.
		float theScale = Mathf.Max (aspectX, aspectY);
        // With onlyScaleUp, a screen smaller than the base leaves sizes unchanged instead of
        // shrinking them.
        if (onlyScaleUp)
            theScale = Mathf.Max (theScale, 1f);

        if (texts != null && texts.Length > 0) {
			foreach (GUIText t in texts) {
				if (centreHorizontal)
					t.pixelOffset = new Vector2 (Screen.width * 0.5f, t.pixelOffset.y);
				if (centreVertical)
					t.pixelOffset = new Vector2 (t.pixelOffset.x, Screen.height * 0.5f);
				// The scaled font size is truncated to an int, so 13 at a scale of 1.5 becomes 19.
				if (scale)
					t.fontSize = (int)(t.fontSize * theScale);
			}
		}

        if (textures != null && textures.Length > 0) {
			foreach (GUITexture t in textures) {
				// Fullscreen textures cover the whole screen and skip scaling, centring and
				// absolute placement.
				if (fullscreen)
					t.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
				else {
					if(scale) t.pixelInset = new Rect (t.pixelInset.left * theScale, t.pixelInset.top * theScale, 
														t.pixelInset.width * theScale, t.pixelInset.height * theScale);
					if (centreHorizontal) {
						// Centring happens only when this object's transform sits at x zero, and
						// it uses the already scaled width.
						if (gameObject.transform.position.x == 0)
							t.pixelInset = new Rect (Screen.width / 2 - t.pixelInset.width / 2, t.pixelInset.top, 
													t.pixelInset.width, t.pixelInset.height);
					}
					if (centreVertical) {
						if (gameObject.transform.position.y == 0)
							t.pixelInset = new Rect (t.pixelInset.left, Screen.height / 2 - t.pixelInset.height / 2, 
													t.pixelInset.width, t.pixelInset.height);
					}
					// forceXabsolute is the fraction of screen width where the texture's centre
					// goes; zero or below, including the -1 default, leaves it unplaced.
					if (forceAbsolutes && !(forceXabsolute <= 0)) {
						t.pixelInset = new Rect (Screen.width * forceXabsolute - t.pixelInset.width / 2, 
													t.pixelInset.top, t.pixelInset.width, t.pixelInset.height);
					}
					if (forceAbsolutes && !(forceYabsolute <= 0)) {
						t.pixelInset = new Rect (t.pixelInset.left, 
													Screen.height * forceYabsolute - t.pixelInset.height / 2, 
													t.pixelInset.width, t.pixelInset.height);
					}
				}
			}
		}
		if (otherStuff != null && otherStuff.Length > 0) {
			foreach (GameObject g in otherStuff) {
				// Each listed object is expected to carry both a GUITexture and a GUIText; the
				// text offset is scaled on x, then on y.
				if (scale) {
					((GUITexture)g.GetComponent (typeof(GUITexture))).pixelInset = new Rect (
						((GUITexture)g.GetComponent (typeof(GUITexture))).pixelInset.left * theScale, 
						((GUITexture)g.GetComponent (typeof(GUITexture))).pixelInset.top * theScale, 
						((GUITexture)g.GetComponent (typeof(GUITexture))).pixelInset.width * theScale, 
						((GUITexture)g.GetComponent (typeof(GUITexture))).pixelInset.height * theScale);
					((GUIText)g.GetComponent (typeof(GUIText))).fontSize = (int)(((GUIText)g.GetComponent (typeof(GUIText))).fontSize * theScale);
					((GUIText)g.GetComponent (typeof(GUIText))).pixelOffset = new Vector2 (
						((GUIText)g.GetComponent (typeof(GUIText))).pixelOffset.x * theScale, 
						((GUIText)g.GetComponent (typeof(GUIText))).pixelOffset.y);
					((GUIText)g.GetComponent (typeof(GUIText))).pixelOffset = new Vector2 (
						((GUIText)g.GetComponent (typeof(GUIText))).pixelOffset.x, 
						((GUIText)g.GetComponent (typeof(GUIText))).pixelOffset.y * theScale);
				}
			}
		}
		if (skins != null && skins.Length > 0) {
			foreach (GUIStyle gs in skins) {
				// Style font sizes are scaled even when the scale flag is off.
				gs.fontSize = (int)(gs.fontSize * theScale);
			}
		}
	}

	public const float defaultW = 1024.0f;
	public const float defaultH = 768.0f;
	/// <summary>
	/// Screen-to-base ratios, set by each Start and readable from other code.
	/// </summary>
	static public float	aspectX = 1.0f;
	static public float	aspectY = 1.0f;
}
