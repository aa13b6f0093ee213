/*
 * Shows a demo end screen: a thank-you message, buy, video-or-more and homepage buttons that open
 * a link and quit, and a quit button that only works once SecsToEndButton seconds have passed.
 * Awake chooses German or English from the system language, may change the window resolution, and
 * may call CheckUpdate, which can replace the message and links with downloaded or cached text.
 * Start calls Recalculate, which Update reruns on every window size change to scale the layout and
 * fonts into a centred CalcScreenX by CalcScreenY area. OnApplicationQuit cancels quitting until
 * then, unless a link button caused it.
 */
using System;
using UnityEngine;

[Serializable]
public class Splash : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Of the NoOwnScreenRes flags, only this one is copied into NoOwnScreenRes in Awake; true
	/// leaves the resolution unchanged.
	/// </summary>
	public bool PCNoOwnScreenRes = false;
	public bool iOSNoOwnScreenRes = true;
	public bool AdrNoOwnScreenRes = true;
	public bool WP8NoOwnScreenRes = true;
	/// <summary>
	/// Window size requested in Awake when the display is at least 10 pixels wider and 30 pixels
	/// taller than this.
	/// </summary>
	public int ScreenX = 640;
	public int ScreenY = 480;
	/// <summary>
	/// Fallback window size, and the reference area whose units the layout values in Recalculate
	/// use before scaling.
	/// </summary>
	public int CalcScreenX = 640;
	public int CalcScreenY = 480;
	/// <summary>
	/// Delay in seconds; Start makes it an absolute Time.time value.
	/// </summary>
	public float SecsToEndButton = 3.5f;
	public GUIStyle textStyle;
	public GUIStyle textStyleCenter;
	public GUIStyle textStyleButton;
	public string Link;
	/// <summary>
	/// -1 skips CheckUpdate, 0 fetches on every start, and a positive value fetches only when the
	/// gap since the stored value exceeds it.
	/// </summary>
	public int UpdateEveryXDays = -1;
	public bool iOSNoEnd = true;
	public bool Video = false;
	public string LinkMoreOrVideo;
	public string LinkOrder;
	public string LinkHomepage;
	public string LinkMoreOrVideoGer;
	public string LinkOrderGer;
	public string LinkHomepageGer;
	public string LinkOrderIOSGer;
	public string LinkOrderANDGer;
	public string LinkOrderWP8Ger;
	public string LinkOrderIOSEng;
	public string LinkOrderANDEng;
	public string LinkOrderWP8Eng;
	public GUITexture Background;
private bool NoOwnScreenRes = false;
private float factor;
/// <summary>
/// Layout values, reset and multiplied by factor in Recalculate, then used as Rect positions and
/// sizes in OnGUI.
/// </summary>
private float[] f = new float[21];
/// <summary>
/// Font sizes as first read from the styles, so every rescale starts from the originals instead of
/// compounding.
/// </summary>
private float[] fs = new float[3];
/// <summary>
/// x holds the screen aspect ratio, y the reference aspect ratio.
/// </summary>
private Vector2 factorDef;
/// <summary>
/// Margin that centres the scaled area along the axis with spare room.
/// </summary>
private Vector2 fOffset;
/// <summary>
/// Size last seen by Recalculate; Update compares against it to detect resizes.
/// </summary>
private int SceenXTemp = -1;
private int SceenYTemp = -1;
private string sText;
/// <summary>
/// True for a German system language; selects the German strings and links.
/// </summary>
private bool oLang;
private bool mobile = false;
private bool web = false;
/// <summary>
/// Set by link buttons so OnApplicationQuit lets that quit through before the delay ends.
/// </summary>
private bool oQuickQuit;
	void Awake () {
		mobile = false;
		web = false;
		NoOwnScreenRes = PCNoOwnScreenRes;
		if (Application.systemLanguage.ToString() == "German")
			oLang = true;
		else
			oLang = false;
		if (mobile)
			Cursor.visible = false;
		else
			Cursor.visible = true;
		if (!NoOwnScreenRes && !web) {
			if (mobile)
				Screen.SetResolution(Screen.width, Screen.height, true);
			else {
				// Example: with ScreenX 640 and ScreenY 480, a display smaller than 650 by 510
				// gets CalcScreenX by CalcScreenY instead.
				if (Screen.currentResolution.width < (ScreenX+10) || Screen.currentResolution.height < (ScreenY+30))
					Screen.SetResolution(CalcScreenX, CalcScreenY, false);
				else
					Screen.SetResolution(ScreenX, ScreenY, false);
			}
		}
		Time.timeScale = 1.0f;
		// Must run before Recalculate, which overwrites these style sizes with scaled values.
		fs[0] = textStyleCenter.fontSize;
		fs[1] = textStyle.fontSize;
		fs[2] = textStyleButton.fontSize;
		if (oLang)
			sText = "Ich hoffe, Sie haben Spaß an der Demoversion. Das Erstellen\nvon "+Application.productName+" hat mir viel Spaß gemacht, aber es hat auch\neine Menge Zeit benötigt.\n\nDaher würde ich mich freuen, wenn Sie, sofern Ihnen das Spiel\ngefällt, meine Arbeit honorieren und das Spiel kaufen würden.\n\nVielen Dank.";
		else
			sText = "I hope you enjoy playing the demo version. Creating "+Application.productName+"\nwas fun, but it also required a lot of time.\n\nTherefore - if you like the game - I would be glad if you could\nhonor my work and buy the game.\n\nThank you very much.";
		// Runs after the default sText is set, so downloaded or cached text replaces it.
		if (UpdateEveryXDays > -1 && !mobile)
			CheckUpdate();
	}
	void Start () {
		// OnGUI and OnApplicationQuit compare Time.time against this moment.
		SecsToEndButton += Time.time;
		Recalculate();
	}
	void Update () {
		if (SceenXTemp != Screen.width || SceenYTemp != Screen.height)
			Recalculate ();
	}
	void Recalculate () {
		SceenXTemp = Screen.width;
		SceenYTemp = Screen.height;
		factorDef.x = Screen.width;
		factorDef.x /= Screen.height;
		factorDef.y = CalcScreenX;
		factorDef.y /= CalcScreenY;
		fOffset = new Vector2(0, 0);
		// Example: a 1280 by 720 screen against a 640 by 480 reference is wider (1.78 versus
		// 1.33), so factor is 1.5, the area is 960 wide and fOffset.x is 160.
		if (factorDef.x >= factorDef.y) {
			factor = Screen.height;
			factor /= CalcScreenY;
			fOffset.x = Screen.width;
			fOffset.x -= CalcScreenX*factor;
			fOffset.x /= 2;
		} else {
			// Taller screens scale by width and centre vertically instead.
			factor = Screen.width;
			factor /= CalcScreenX;
			fOffset.y = Screen.height;
			fOffset.y -= CalcScreenY*factor;
			fOffset.y /= 2;
		}
		// Reassigned on each call before scaling, so repeated resizes never multiply an already
		// scaled value.
		f[0] = (2);
		f[1] = (3);
		f[2] = (636);
		f[3] = (46);
		f[4] = (240);
		f[5] = (40);
		f[6] = (80);
		f[7] = (560);
		f[8] = (216);
		f[9] = (42);
		f[10] = (82);
		f[11] = (556);
		f[12] = (214);
		f[13] = (390);
		f[14] = (360);
		f[15] = (340);
		f[16] = (400);
		f[17] = (210);
		f[18] = (160);
		f[19] = (220);
		f[20] = (440);
		for (var a = 0; a < f.Length; a++)
			f[a] *= factor;
		textStyleCenter.fontSize = (int)(fs[0]*factor);
		textStyle.fontSize = (int)(fs[1]*factor);
		textStyleButton.fontSize = (int)(fs[2]*factor);
		// Stretches the background inset to cover the whole screen.
		if (Background) {
			Rect inset = Background.pixelInset;
			inset.width = Screen.width;
			Background.pixelInset = inset;
			inset = Background.pixelInset;
			inset.height = Screen.height;
			Background.pixelInset = inset;
		}
	}
	void OnGUI () {
		GUI.Box (new Rect(f[0]+fOffset.x, f[1]+fOffset.y, f[2], f[3]), "");
		// The title label uses x 0 and the full screen width rather than fOffset.x.
		if (oLang)
			GUI.Label (new Rect(0, f[1]+fOffset.y, Screen.width, f[3]), "Danke, dass Sie "+Application.productName+" spielen", textStyleCenter);
		else
			GUI.Label (new Rect(0, f[1]+fOffset.y, Screen.width, f[3]), "Thank you for playing "+Application.productName, textStyleCenter);
		GUI.Box (new Rect(f[5]+fOffset.x, f[6]+fOffset.y, f[7], f[8]), "");
		GUI.Label (new Rect(f[9]+fOffset.x, f[10]+fOffset.y, f[11], f[12]), sText, textStyle);
		if (oLang) {
			// Each button has empty text; a label in textStyleButton drawn at the same Rect
			// supplies its caption.
			if (GUI.Button(new Rect(f[5]+fOffset.x, f[15]+fOffset.y, f[7], f[5]), "")) {
				Application.OpenURL(LinkOrderGer);
				// Lets OnApplicationQuit pass this quit even before the quit button unlocks.
				oQuickQuit = true;
				Application.Quit();
			}
			GUI.Label(new Rect(f[5]+fOffset.x, f[15]+fOffset.y, f[7], f[5]), Application.productName+" jetzt kaufen", textStyleButton);
			if (GUI.Button(new Rect(f[5]+fOffset.x, f[16]+fOffset.y, f[18], f[5]), "")) {
				Application.OpenURL(LinkMoreOrVideoGer);
				oQuickQuit = true;
				Application.Quit();
			}
			if (Video)
				GUI.Label(new Rect(f[5]+fOffset.x, f[16]+fOffset.y, f[18], f[5]), "Video ansehen", textStyleButton);
			else
				GUI.Label(new Rect(f[5]+fOffset.x, f[16]+fOffset.y, f[18], f[5]), "Weitere Spiele", textStyleButton);
			if (GUI.Button(new Rect(f[17]+fOffset.x, f[16]+fOffset.y, f[19], f[5]), "")) {
				Application.OpenURL(LinkHomepageGer);
				oQuickQuit = true;
				Application.Quit();
			}
			GUI.Label(new Rect(f[17]+fOffset.x, f[16]+fOffset.y, f[19], f[5]), "Homepage besuchen", textStyleButton);
			// Until the delay passes, the caption sits under a plain box instead of a button, so
			// clicking it does nothing.
			if (SecsToEndButton < Time.time) {
				if (GUI.Button(new Rect(f[20]+fOffset.x, f[16]+fOffset.y, f[18], f[5]), "")) {
					Application.Quit();
				}
				GUI.Label(new Rect(f[20]+fOffset.x, f[16]+fOffset.y, f[18], f[5]), "Beenden", textStyleButton);
			} else {
				GUI.Label(new Rect(f[20]+fOffset.x, f[16]+fOffset.y, f[18], f[5]), "Beenden", textStyleButton);
				GUI.Box (new Rect(f[20]+fOffset.x, f[16]+fOffset.y, f[18], f[5]), "");
			}
		} else {
			// Mirrors the German branch with the English links and captions.
			if (GUI.Button(new Rect(f[5]+fOffset.x, f[15]+fOffset.y, f[7], f[5]), "")) {
				Application.OpenURL(LinkOrder);
				oQuickQuit = true;
				Application.Quit();
			}
			GUI.Label(new Rect(f[5]+fOffset.x, f[15]+fOffset.y, f[7], f[5]), "Buy "+Application.productName+" now", textStyleButton);
			if (GUI.Button(new Rect(f[5]+fOffset.x, f[16]+fOffset.y, f[18], f[5]), "")) {
				Application.OpenURL(LinkMoreOrVideo);
				oQuickQuit = true;
				Application.Quit();
			}
			if (Video)
				GUI.Label(new Rect(f[5]+fOffset.x, f[16]+fOffset.y, f[18], f[5]), "Watch Video", textStyleButton);
			else
				GUI.Label(new Rect(f[5]+fOffset.x, f[16]+fOffset.y, f[18], f[5]), "Other games", textStyleButton);
			if (GUI.Button(new Rect(f[17]+fOffset.x, f[16]+fOffset.y, f[19], f[5]), "")) {
				Application.OpenURL(LinkHomepage);
				oQuickQuit = true;
				Application.Quit();
			}
			GUI.Label(new Rect(f[17]+fOffset.x, f[16]+fOffset.y, f[19], f[5]), "Visit Homepage", textStyleButton);
			if (SecsToEndButton < Time.time) {
				if (GUI.Button(new Rect(f[20]+fOffset.x, f[16]+fOffset.y, f[18], f[5]), "")) {
					Application.Quit();
				}
				GUI.Label(new Rect(f[20]+fOffset.x, f[16]+fOffset.y, f[18], f[5]), "Quit", textStyleButton);
			} else {
				GUI.Label(new Rect(f[20]+fOffset.x, f[16]+fOffset.y, f[18], f[5]), "Quit", textStyleButton);
				GUI.Box (new Rect(f[20]+fOffset.x, f[16]+fOffset.y, f[18], f[5]), "");
			}
		}
	}
	
	void CheckUpdate () {
		string sTemp;
		// Date as one integer: year times 10000 plus month times 100 plus day.
		var now = System.DateTime.Now.Year*10000+System.DateTime.Now.Month*100+System.DateTime.Now.Day;
		int LastSplashUpdater;
		var run = true;
		var foundLinks = false;
		var LinesS = 0;
		var LinesE = 0;
		var VideoTemp = -1;
		string[] Lines;
		int i;
		// LastSplashPrev holds the value stored on the previous call; -1 means none, which leaves
		// run true.
		if (PlayerSecurePrefs.HasKey("LastSplashPrev"))
			LastSplashUpdater = PlayerSecurePrefs.GetInt("LastSplashPrev");
		else
			LastSplashUpdater = -1;
		if (UpdateEveryXDays == -1) {
			run = false;
		} else {
			if (LastSplashUpdater > -1 && UpdateEveryXDays > 0) {
				// Difference of the two integers; within one month it equals the gap in days.
				LastSplashUpdater = now-LastSplashUpdater;
				if (LastSplashUpdater <= UpdateEveryXDays) {
					run = false;
				}
			}
		}
		// Stored whether or not a fetch follows, so the next interval counts from this call.
		PlayerSecurePrefs.SetInt("LastSplashPrev", now);
		if (Link.Length > 0) {
			if (run) {
				var www = new WWW(Link);
				// Blocks the frame until the request completes, for 5 seconds at most. A request not
				// done by then counts as failed.
				var giveUpAt = Time.realtimeSinceStartup+5.0f;
				do {
				} while (!www.isDone && Time.realtimeSinceStartup < giveUpAt);
				// Only a completed request with no error is parsed; when run is true the cached
				// text below is not read, so a failed fetch keeps the current text and links.
				if (www.isDone && String.IsNullOrEmpty(www.error)) {
					sTemp = www.text;
					if (www.text.Length > 0) {
						Lines = sTemp.Split('\n');
						foundLinks = true;
						LinesS = int.Parse(Lines[0]);
						VideoTemp = int.Parse(Lines[1]);
						if (oLang)
							LinesE = Lines.Length;
						else {
							LinesE = LinesS;
							LinesS = 8;
						}
						// Caches the raw response so runs inside the interval can rebuild the text
						// and links without a request.
						PlayerSecurePrefs.SetString("TxtSplashPrev", www.text);
						sText = "";
						for (i = LinesS; i < LinesE; i++)
							sText += Lines[i]+"\n";
						// A flag of -1 keeps the built-in links and Video; 1 sets Video, any other
						// value clears it.
						if (VideoTemp > -1) {
							// Each link changes only when its line is an absolute http or https
							// URL.
							LinkMoreOrVideo = WebLink(Lines[2], LinkMoreOrVideo);
							LinkOrder = WebLink(Lines[3], LinkOrder);
							LinkHomepage = WebLink(Lines[4], LinkHomepage);
							LinkMoreOrVideoGer = WebLink(Lines[5], LinkMoreOrVideoGer);
							LinkOrderGer = WebLink(Lines[6], LinkOrderGer);
							LinkHomepageGer = WebLink(Lines[7], LinkHomepageGer);
							if (VideoTemp == 1)
								Video = true;
							else
								Video = false;
						}
					}
				}
			}
		}
		// The cache is read only when no fetch was due, that is when run is false.
		if (!foundLinks && !run && PlayerSecurePrefs.HasKey("TxtSplashPrev")) {
			sTemp = PlayerSecurePrefs.GetString("TxtSplashPrev");
			if (sTemp.Length > 0) {
				Lines = sTemp.Split('\n');
				foundLinks = true;
				LinesS = int.Parse(Lines[0]);
				VideoTemp = int.Parse(Lines[1]);
				if (oLang)
					LinesE = Lines.Length;
				else {
					LinesE = LinesS;
					LinesS = 8;
				}
				sText = "";
				for (i = LinesS; i < LinesE; i++)
					sText += Lines[i]+"\n";
				if (VideoTemp > -1) {
					LinkMoreOrVideo = WebLink(Lines[2], LinkMoreOrVideo);
					LinkOrder = WebLink(Lines[3], LinkOrder);
					LinkHomepage = WebLink(Lines[4], LinkHomepage);
					LinkMoreOrVideoGer = WebLink(Lines[5], LinkMoreOrVideoGer);
					LinkOrderGer = WebLink(Lines[6], LinkOrderGer);
					LinkHomepageGer = WebLink(Lines[7], LinkHomepageGer);
					if (VideoTemp == 1)
						Video = true;
					else
						Video = false;
				}
			}
		}
	}
	/// <summary>
	/// Returns candidate untrimmed when its trimmed form parses as an absolute http or https URI; a
	/// null or other candidate returns current.
	/// </summary>
	private static string WebLink (string candidate, string current) {
		Uri uri;
		if (candidate != null && Uri.TryCreate(candidate.Trim(), UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
			return candidate;
		return current;
	}
	void OnApplicationQuit () {
		// Cancels the quit while Time.time is before SecsToEndButton, unless a link button set
		// oQuickQuit.
		if (!mobile && !web && SecsToEndButton > Time.time && !oQuickQuit)
			Application.CancelQuit();
	}
}
