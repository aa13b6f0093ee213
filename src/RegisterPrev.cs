/*
 * Acts as a startup gate that decides whether the game scene loads straight away, after a
 * registration key check, or through a demo or preview splash. Awake reads the inspector flags,
 * applies the build-mode overrides and the date limit, reloads any stored name and key, and checks
 * them; on failure it enables MainCam, sizes the window and lays out the registration form. OnGUI
 * draws either the form or the splash, chosen by oPrevSplash. Both layouts scale the shared f
 * array by factor and shift it by fOffset, and Update rebuilds them whenever the screen size
 * changes. CallGame and CallGameDemo hand their results to RegisterVars statics before loading
 * LoadScene or showing the splash.
 */
using System;
using UnityEngine;

[Serializable]
public partial class RegisterPrev : global::UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Sets inspector defaults. f is sized for the larger registration layout, which uses 38 slots
    /// (the splash uses the first 15), and fs holds the five style font sizes. SceenXTemp and
    /// SceenYTemp start at -1, which no real screen size matches, so the first Update always runs a
    /// recalculation. iLastRunID starts at -99, which matches none of the values OnGUI reacts to
    /// (above 0, -1, -2), so no key status message shows until something sets it.
    /// </summary>
    public RegisterPrev()
    {
        this.AppNameForRegister = "AllTimeSkeet";
        this.CheckKeyDatabase = true;
        this.iDatabaseStrech = 80;
        this.showRegName = true;
        this.PCCheckKey = true;
        this.PCAllowContinueDemo = true;
        this.iOSNoOwnScreenRes = true;
        this.iOSAllowContinueDemo = true;
        this.AdrNoOwnScreenRes = true;
        this.AdrAllowContinueDemo = true;
        this.WP8NoOwnScreenRes = true;
        this.WP8AllowContinueDemo = true;
        this.ScreenX = 800;
        this.ScreenY = 600;
        this.CalcScreenX = 640;
        this.CalcScreenY = 480;
        this.StringLaengeChecksum = 50;
        this.BlackListLink = string.Empty;
        this.UpdateBlackListEveryXDays = 5;
        this.timeRestriction = true;
        this.SecsToEndButton = 3.5f;
        this.SecsToStartButton = 1.5f;
        this.checkKey = true;
        this.checkBlackList = true;
        this.f = new float[38] ;
        this.fs = new float[5] ;
        this.SceenXTemp = -1;
        this.SceenYTemp = -1;
        this.iLastRunID = -99;
    }
    
    /// <summary>
    /// Appended in upper case to the string that CheckRegKey hashes, so every key is bound to this
    /// value and changing it makes existing keys fail.
    /// </summary>
    public string AppNameForRegister;
    
    /// <summary>
    /// The three build-mode flags are tested in Awake in this order (makeDemo, then
    /// makeFullCheckKey, then makeFullNoKey), and the first one set wins over the platform
    /// settings.
    /// </summary>
    public bool makeDemo;
    
    public bool makeFullCheckKey;
    
    public bool makeFullNoKey;
    
    /// <summary>
    /// Enabled only when the registration form has to be shown.
    /// </summary>
    public UnityEngine.Camera MainCam;
    
    /// <summary>
    /// Chooses CheckRegKeyDatabase over CheckRegKey and requires four stored entries instead of
    /// two. When false, Awake forces iDatabaseStrech to 0.
    /// </summary>
    public bool CheckKeyDatabase;
    
    /// <summary>
    /// Extra width in 640x480 reference units that moves the form's text fields and boxes left and
    /// widens them. Scaled into iDatabaseStrechCalc.
    /// </summary>
    public int iDatabaseStrech;
    
    public bool showRegName;
    
    /// <summary>
    /// Awake copies this PC group into the working fields NoOwnScreenRes, checkKey,
    /// AllowContinueDemo and checkBlackList.
    /// </summary>
    public bool PCNoOwnScreenRes;
    
    public bool PCCheckKey;
    
    public bool PCAllowContinueDemo;
    
    public bool PCCheckBlackList;
    
    public bool iOSNoOwnScreenRes;
    
    public bool iOSCheckKey;
    
    public bool iOSAllowContinueDemo;
    
    public bool iOSCheckBlackList;
    
    public bool AdrNoOwnScreenRes;
    
    public bool AdrCheckKey;
    
    public bool AdrAllowContinueDemo;
    
    public bool AdrCheckBlackList;
    
    public bool WP8NoOwnScreenRes;
    
    public bool WP8CheckKey;
    
    public bool WP8AllowContinueDemo;
    
    public bool WP8CheckBlackList;
    
    /// <summary>
    /// Preferred windowed size, used by ChangeScreen when the desktop has room for it and passed to
    /// RegisterVars for the demo.
    /// </summary>
    public int ScreenX;
    
    public int ScreenY;
    
    /// <summary>
    /// Fallback window size and also the reference canvas. Every coordinate in f is designed
    /// against CalcScreenX by CalcScreenY and scaled from it.
    /// </summary>
    public int CalcScreenX;
    
    public int CalcScreenY;
    
    /// <summary>
    /// When set, the user name must end in "-" plus three digits that equal a checksum of the name,
    /// and CallGame drops those last four characters from the displayed name.
    /// </summary>
    public bool PruefsummeNamen;
    
    /// <summary>
    /// Exact length the checksum input is repeated and cut to in CheckRegKey. Changing it changes
    /// every valid key.
    /// </summary>
    public int StringLaengeChecksum;
    
    /// <summary>
    /// Address of a downloadable list of blocked names, one per line. An empty value skips the
    /// online check.
    /// </summary>
    public string BlackListLink;
    
    /// <summary>
    /// Bundled list of blocked names, one per line, compared after trimming and upper-casing.
    /// </summary>
    public global::UnityEngine.TextAsset BlackListDefault;
    
    /// <summary>
    /// -1 never downloads. 0 downloads on every check. A positive value downloads only when the
    /// stored last-update value is more than this far from today's yyyymmdd number.
    /// </summary>
    public int UpdateBlackListEveryXDays;
    
    /// <summary>
    /// When set, Awake compares today with runUntilYear/Month/Day and blocks use after that day.
    /// </summary>
    public bool timeRestriction;
    
    public int runUntilYear;
    
    public int runUntilMonth;
    
    public int runUntilDay;
    
    /// <summary>
    /// Deletes the stored name and key (and the database entries) on every launch, and OnGUI shows
    /// a warning banner while it is on.
    /// </summary>
    public bool RemoveKeyAtStart;
    
    public string LoadScene;
    
    /// <summary>
    /// Draws the title box after the title text instead of before it, so the box lies over the
    /// text.
    /// </summary>
    public bool TextAbdunkeln;
    
    public bool DemoBox;
    
    public global::UnityEngine.GUITexture Background;
    
    /// <summary>
    /// Scene names. Awake clears them if they cannot be loaded, and OnApplicationQuit loads them in
    /// place of quitting.
    /// </summary>
    public string DemoSplashScreen;
    
    public string PreviewSplashScreen;
    
    /// <summary>
    /// Delays in seconds before the splash Quit and Start buttons accept clicks. CallGameDemo turns
    /// them into absolute Time.time values.
    /// </summary>
    public float SecsToEndButton;
    
    public float SecsToStartButton;
    
    public bool isPreview;
    
    public global::UnityEngine.GUIStyle textStyle;
    
    public global::UnityEngine.GUIStyle textStyleCenter;
    
    public global::UnityEngine.GUIStyle editStyle;
    
    public global::UnityEngine.GUIStyle textStyleButton;
    
    public global::UnityEngine.GUIStyle textStyleSplash;
    
    /// <summary>
    /// Bound directly to the form's text fields each frame, persisted on success, and read back in
    /// Awake.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string Username = string.Empty;
    
    [System.NonSerializedAttribute()]
    public static string RegKey = string.Empty;
    
    /// <summary>
    /// Result of the date check. It is true whenever timeRestriction is off.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static bool timeRestrictionOK;
    
    /// <summary>
    /// Outcome of the last key check. regOKBAK receives the same value at the end of CheckRegKey.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static bool regOK;
    
    [System.NonSerializedAttribute()]
    public static bool regOKBAK;
    
    private bool checkKey;
    
    private bool checkBlackList;
    
    private bool AllowContinueDemo;
    
    /// <summary>
    /// Uniform scale from the 640x480 reference to the current screen, chosen so the whole canvas
    /// fits.
    /// </summary>
    private float factor;
    
    /// <summary>
    /// Layout values in reference units, reloaded and then multiplied by factor by the active
    /// Recalculate method. An index's meaning is set only by where OnGUI reads it.
    /// </summary>
    private float[] f;
    
    /// <summary>
    /// Original inspector font sizes, captured once in Awake so that scaling always starts from
    /// them and never from an already scaled size.
    /// </summary>
    private float[] fs;
    
    /// <summary>
    /// x holds the screen's width/height ratio and y holds the reference ratio. Comparing them
    /// picks the axis that limits the scale.
    /// </summary>
    private global::UnityEngine.Vector2 factorDef;
    
    /// <summary>
    /// Letterbox margin that centres the scaled canvas on the axis that has spare room.
    /// </summary>
    private global::UnityEngine.Vector2 fOffset;
    
    /// <summary>
    /// Last screen size the layout was built for. Update compares it with the current size.
    /// </summary>
    private int SceenXTemp;
    
    private int SceenYTemp;
    
    /// <summary>
    /// Vertical shift applied to the form fields, -60 reference units when the demo button is shown
    /// and 0 otherwise.
    /// </summary>
    private int RemoveIntY;
    
    /// <summary>
    /// While true, OnGUI's form branch draws nothing. Awake sets it during the stored-key check and
    /// clears it only when the form is needed.
    /// </summary>
    private bool oHasRegInfoStored;
    
    /// <summary>
    /// Dates packed as year*10000 + month*100 + day, so integer order matches calendar order.
    /// </summary>
    private int ActualDate;
    
    private int RunUntilDate;
    
    /// <summary>
    /// Set in Awake when the form must be shown. OnGUI draws nothing in form mode until it is set.
    /// </summary>
    private bool needRegInfo;
    
    /// <summary>
    /// True when the system language is German, and selects the German text throughout.
    /// </summary>
    private bool oLang;
    
    /// <summary>
    /// Awake clears both. They select the mobile and web branches for the cursor, ChangeScreen and
    /// OnApplicationQuit.
    /// </summary>
    private bool mobile;
    
    private bool web;
    
    /// <summary>
    /// Makes ChangeScreen apply a resolution only on its first call.
    /// </summary>
    private bool oCheckedScreen;
    
    private bool NoOwnScreenRes;
    
    /// <summary>
    /// Selects OnGUI's offline message group. Awake clears it.
    /// </summary>
    private bool oNoInternetConnection;
    
    private int iDatabaseStrechCalc;
    
    private string sUniqueIdentifier;
    
    /// <summary>
    /// CheckRegKey always sets this true. OnGUI uses it to choose between the activation messages.
    /// </summary>
    private bool DeviceIDOK;
    
    /// <summary>
    /// OnGUI shows "15 minus this value" days until reactivation when it is positive (10 gives 5
    /// days), an invalid-key message for -1, and a deactivated message for -2.
    /// </summary>
    private int iLastRunID;
    
    /// <summary>
    /// True once CallGameDemo has switched to the splash. Update and OnGUI then use the splash
    /// layout.
    /// </summary>
    private bool oPrevSplash;
    
    private string sText;
    
    /// <summary>
    /// Timer that counts up by deltaTime and wraps from above 0.75 back to -0.5. The offline
    /// warning shows only while it is at or above 0, which makes it blink.
    /// </summary>
    private float blink;
    
    /// <summary>
    /// Works out the run mode and either leaves at once for the game or demo, or prepares the
    /// registration form.
    /// </summary>
    public virtual void  Awake()
    {
        // Starts from the PC platform settings. The build-mode flags below may then override them.
        this.oNoInternetConnection = false;
        this.mobile = false;
        this.web = false;
        this.NoOwnScreenRes = this.PCNoOwnScreenRes;
        this.checkKey = this.PCCheckKey;
        this.AllowContinueDemo = this.PCAllowContinueDemo;
        this.checkBlackList = this.PCCheckBlackList;
        // Without a key database the form needs no extra width.
        if (!this.CheckKeyDatabase) {
            this.iDatabaseStrech = 0;
        }
        
        this.iDatabaseStrechCalc = this.iDatabaseStrech;
        // Compares the enum's name text, so only the exact name German turns on the German UI.
        if ((global::UnityEngine.Application.systemLanguage.ToString() == "German")) {
            this.oLang = true;
        }
        else {
            this.oLang = false;
        }
        
        // makeDemo turns off the key check and the date limit, so the branch at the key check
        // below always goes to the demo path.
        if (this.makeDemo) {
            this.checkKey = false;
            this.timeRestriction = false;
            this.isPreview = false;
            this.AllowContinueDemo = true;
        }
        else {
            if (this.makeFullCheckKey) {
                this.checkKey = true;
                this.timeRestriction = false;
                this.isPreview = false;
            }
            else {
                // makeFullNoKey ends up at CallGame directly, with no demo option and no name
                // shown.
                if (this.makeFullNoKey) {
                    this.checkKey = false;
                    this.timeRestriction = false;
                    this.isPreview = false;
                    this.AllowContinueDemo = false;
                    this.showRegName = false;
                }
                
            }
            
        }
        
        if (this.mobile) {
            global::UnityEngine.Cursor.visible = false;
        }
        else {
            global::UnityEngine.Cursor.visible = true;
        }
        
        // Clearing names that cannot be loaded makes the length checks in OnApplicationQuit skip
        // loading them.
        if (!global::UnityEngine.Application.CanStreamedLevelBeLoaded(this.DemoSplashScreen)) {
            this.DemoSplashScreen = string.Empty;
        }
        
        if (!global::UnityEngine.Application.CanStreamedLevelBeLoaded(this.PreviewSplashScreen)) {
            this.PreviewSplashScreen = string.Empty;
        }
        
        // Font sizes are captured here, before any Recalculate call scales the styles, so that
        // every later scaling starts from the inspector values.
        this.fs[0] = this.textStyleCenter.fontSize;
        this.fs[1] = this.textStyle.fontSize;
        this.fs[2] = this.textStyleButton.fontSize;
        this.fs[3] = this.editStyle.fontSize;
        this.fs[4] = this.textStyleSplash.fontSize;
        // Resets time scale so that the Time.time-based splash button delays advance.
        global::UnityEngine.Time.timeScale = 1f;
        if (this.RemoveKeyAtStart) {
            global::PlayerSecurePrefs.DeleteKey("Username");
            global::PlayerSecurePrefs.DeleteKey("RegKey");
            if (this.CheckKeyDatabase) {
                global::PlayerSecurePrefs.DeleteKey("sDeviceID");
                global::PlayerSecurePrefs.DeleteKey("LastRunID");
            }
            
        }
        
        RegisterPrev.timeRestrictionOK = false;
        // Example: month 12, day 31 packs to ...1231 and the next January 1 packs to ...0101 of
        // the following year, which is larger. The limit day itself still passes because the
        // comparison is >=.
        if (this.timeRestriction) {
            int a = global::System.DateTime.Now.Year;
            int b = global::System.DateTime.Now.Month;
            int c = global::System.DateTime.Now.Day;
            this.ActualDate = a * 10000 + b * 100 + c;
            this.RunUntilDate = this.runUntilYear * 10000 + this.runUntilMonth * 100 + this.runUntilDay;
            if (this.RunUntilDate >= this.ActualDate) {
                RegisterPrev.timeRestrictionOK = true;
            }
            
        }
        else {
            RegisterPrev.timeRestrictionOK = true;
        }
        
        // Direct entry needs both no key check and a passed date. An expired date falls through to
        // the check path even when no key is required, so the form shows its expired message.
        if (!this.checkKey && RegisterPrev.timeRestrictionOK) {
            if (this.AllowContinueDemo) {
                this.CallGameDemo();
            }
            else {
                this.CallGame();
            }
            
        }
        else {
            // g counts the stored entries present. A partial set counts as inconsistent and is
            // wiped. For example, a name stored without a key gives g = 1 and both are deleted.
            int g = 0;
            
            if (global::PlayerSecurePrefs.HasKey("Username")) {
                g++;
            }
            
            if (global::PlayerSecurePrefs.HasKey("RegKey")) {
                g++;
            }
            
            if (this.CheckKeyDatabase) {
                if (global::PlayerSecurePrefs.HasKey("LastRunID")) {
                    g++;
                }
                
                if (global::PlayerSecurePrefs.HasKey("sDeviceID")) {
                    g++;
                }
                
            }
            
            if (this.CheckKeyDatabase) {
                if (g != 4) {
                    global::PlayerSecurePrefs.DeleteKey("Username");
                    global::PlayerSecurePrefs.DeleteKey("RegKey");
                    global::PlayerSecurePrefs.DeleteKey("sDeviceID");
                    global::PlayerSecurePrefs.DeleteKey("LastRunID");
                    RegisterPrev.Username = string.Empty;
                    RegisterPrev.RegKey = string.Empty;
                }
                else {
                    RegisterPrev.Username = global::PlayerSecurePrefs.GetString("Username");
                    RegisterPrev.RegKey = global::PlayerSecurePrefs.GetString("RegKey");
                }
                
            }
            else {
                if (g != 2) {
                    global::PlayerSecurePrefs.DeleteKey("Username");
                    global::PlayerSecurePrefs.DeleteKey("RegKey");
                    RegisterPrev.Username = string.Empty;
                    RegisterPrev.RegKey = string.Empty;
                }
                else {
                    RegisterPrev.Username = global::PlayerSecurePrefs.GetString("Username");
                    RegisterPrev.RegKey = global::PlayerSecurePrefs.GetString("RegKey");
                }
                
            }
            
            // Keeps OnGUI from drawing the form while the stored values are being checked.
            this.oHasRegInfoStored = true;
            if (this.CheckKeyDatabase) {
                this.CheckRegKeyDatabase(true);
            }
            else {
                this.CheckRegKey();
            }
            
            // Any failure (bad key, expired date, or device mismatch) opens the form. In database
            // mode the typed values stay so the user sees them next to the status message.
            if ((!RegisterPrev.regOK || !RegisterPrev.timeRestrictionOK || !this.DeviceIDOK)) {
                if (!RegisterPrev.regOK && !this.CheckKeyDatabase) {
                    RegisterPrev.Username = string.Empty;
                    RegisterPrev.RegKey = string.Empty;
                }
                
                this.oHasRegInfoStored = false;
                // The camera is needed only for the form, so it is switched on here and nowhere
                // else.
                this.MainCam.enabled=true ;
                this.needRegInfo = true;
                this.ChangeScreen();
                global::UnityEngine.Cursor.visible = true;
                // Builds the layout now so that f and the font sizes are valid before the first
                // OnGUI call.
                this.RecalculateReg();
            }
            else {
                this.CallGame();
            }
            
        }
        
    }
    
    /// <summary>
    /// Applies the window size at most once. It is skipped entirely when NoOwnScreenRes or web is
    /// set, but oCheckedScreen is still marked.
    /// </summary>
    public virtual void  ChangeScreen()
    {
        if (((!this.oCheckedScreen && !this.NoOwnScreenRes) && !this.web)) {
            if (this.mobile) {
                global::UnityEngine.Screen.SetResolution(global::UnityEngine.Screen.width, global::UnityEngine.Screen.height, true);
            }
            else {
                // Requires 10 pixels of spare width and 30 of spare height. With ScreenX 800,
                // ScreenY 600 and a 1024x600 desktop, 600 < 630, so the fallback 640x480 window is
                // used.
                if (((global::UnityEngine.Screen.currentResolution.width < (this.ScreenX + 10)) || (global::UnityEngine.Screen.currentResolution.height < (this.ScreenY + 30)))) {
                    global::UnityEngine.Screen.SetResolution(this.CalcScreenX, this.CalcScreenY, false);
                }
                else {
                    global::UnityEngine.Screen.SetResolution(this.ScreenX, this.ScreenY, false);
                }
                
            }
            
        }
        
        this.oCheckedScreen = true;
    }
    
    /// <summary>
    /// Polls for size changes each frame and rebuilds whichever layout is active.
    /// </summary>
    public virtual void  Update()
    {
        if (((this.SceenXTemp != global::UnityEngine.Screen.width) || (this.SceenYTemp != global::UnityEngine.Screen.height))) {
            if (this.oPrevSplash) {
                this.RecalculateSplash();
            }
            else {
                this.RecalculateReg();
            }
            
        }
        
    }
    
    /// <summary>
    /// Fits the reference canvas into the screen while keeping its aspect ratio, then scales the
    /// registration layout and fonts.
    /// </summary>
    public virtual void  RecalculateReg()
    {
        this.SceenXTemp = global::UnityEngine.Screen.width;
        this.SceenYTemp = global::UnityEngine.Screen.height;
        factorDef.x = global::UnityEngine.Screen.width;
        factorDef.x= (factorDef.x / global::UnityEngine.Screen.height) ;
        factorDef.y= this.CalcScreenX ;
        factorDef.y = (factorDef.y / this.CalcScreenY);
        this.fOffset = new global::UnityEngine.Vector2(0, 0);
        // On a screen narrower than the reference, the width sets the scale and the spare height
        // is split top and bottom. Example: 800x800 gives factor 800/640 = 1.25 and fOffset.y =
        // (800 - 600)/2 = 100. On 1280x720 the height sets it: factor 1.5 and fOffset.x = (1280 -
        // 960)/2 = 160.
        if (!(factorDef.x >= factorDef.y))
        {
            this.factor = global::UnityEngine.Screen.width;
            this.factor/=this.CalcScreenX ;
            fOffset.y = global::UnityEngine.Screen.height;
            fOffset.y=(fOffset.y -(this.CalcScreenY * this.factor)) ;
            fOffset.y=(fOffset.y / 2);
        }
        else
        {
            this.factor = global::UnityEngine.Screen.height;
            this.factor/=this.CalcScreenY ;
            fOffset.x = global::UnityEngine.Screen.width;
            fOffset.x=(fOffset.x -(this.CalcScreenX * this.factor)) ;
            fOffset.x=(fOffset.x / 2);
        }
        
        // Base values are written fresh on every call, so the multiply below never compounds
        // across resizes.
        this.f[0] = 2f;
        this.f[1] = 3f;
        this.f[2] = 636f;
        this.f[3] = 46f;
        this.f[4] = 640f;
        this.f[5] = 120f;
        this.f[6] = 190f;
        this.f[7] = 430f;
        this.f[8] = 90f;
        this.f[9] = 240f;
        this.f[10] = 200f;
        this.f[11] = 300f;
        this.f[12] = 30f;
        this.f[13] = 130f;
        this.f[14] = 100f;
        this.f[15] = 420f;
        this.f[16] = 40f;
        this.f[17] = 210f;
        this.f[18] = 20f;
        this.f[19] = 340f;
        this.f[20] = 600f;
        this.f[21] = 340f;
        this.f[22] = 60f;
        this.f[23] = 580f;
        this.f[24] = 270f;
        this.f[25] = 150f;
        this.f[26] = 60f;
        this.f[27] = 6f;
        this.f[28] = 12f;
        this.f[29] = 76f;
        this.f[30] = 243f;
        this.f[31] = 203f;
        this.f[32] = 135f;
        this.f[33] = 245f;
        this.f[34] = 420f;
        this.f[35] = 300f;
        this.f[36] = 100f;
        this.f[37] = 60f;
        for (int a = 0; (a < this.f.Length); ++a)
        {
            this.f[a] = (this.f[a] * this.factor);
        }
        
        // Casting truncates the result. A base size of 14 at factor 1.5 gives 21, and at 1.25
        // gives 17.
        this.textStyleCenter.fontSize = (int) (this.fs[0] * this.factor);
        this.textStyle.fontSize = (int) (this.fs[1] * this.factor);
        this.textStyleButton.fontSize = (int) (this.fs[2] * this.factor);
        this.editStyle.fontSize = (int) (this.fs[3] * this.factor);
        this.textStyleSplash.fontSize = (int) (this.fs[4] * this.factor);
        // Lifts the form to leave room for the demo button. At factor 1.5 this gives -90 pixels.
        if (this.AllowContinueDemo) {
            this.RemoveIntY = (int) (-60 * this.factor);
        }
        else {
            this.RemoveIntY = 0;
        }
        
        // pixelInset returns a Rect copy, so each edit is written back before the next read.
        if (this.Background) {
            global::UnityEngine.Rect inset = this.Background.pixelInset;
            inset.width = global::UnityEngine.Screen.width;
            this.Background.pixelInset = inset;
            inset = this.Background.pixelInset;
            inset.height = global::UnityEngine.Screen.height;
            this.Background.pixelInset = inset;
        }
        
        // Scaled here so the stretch stays in proportion with the rest of the form.
        this.iDatabaseStrechCalc = (int) (this.iDatabaseStrech * this.factor);
    }
    
    /// <summary>
    /// Same fitting as RecalculateReg, but it fills only f[0]..f[14] with the splash layout and
    /// also chooses the splash text. Slots 15 and above keep stale values that the splash drawing
    /// does not read.
    /// </summary>
    public virtual void  RecalculateSplash()
    {
        // Applies the window size first (a no-op if already done), so the Screen values read below
        // are the final ones.
        this.ChangeScreen();
        this.SceenXTemp = global::UnityEngine.Screen.width;
        this.SceenYTemp = global::UnityEngine.Screen.height;
        factorDef.x = global::UnityEngine.Screen.width;
        factorDef.x = (factorDef.x / global::UnityEngine.Screen.height);
        factorDef.y = this.CalcScreenX;
        factorDef.y = (factorDef.y / this.CalcScreenY);
        this.fOffset = new global::UnityEngine.Vector2(0, 0);
        
        if (!(factorDef.x >= factorDef.y)) {
            this.factor = global::UnityEngine.Screen.width;
            this.factor = (this.factor / this.CalcScreenX);
            fOffset.y = global::UnityEngine.Screen.height;
            fOffset.y = (fOffset.y - (this.CalcScreenY * this.factor));
            fOffset.y = (fOffset.y / 2);
        }
        else {
            this.factor = global::UnityEngine.Screen.height;
            this.factor= (this.factor / this.CalcScreenY);
            fOffset.x = global::UnityEngine.Screen.width;
            fOffset.x =( fOffset.x - (this.CalcScreenX * this.factor));
            fOffset.x=(fOffset.x / 2);
        }
        
        int a;
        this.f[0] = 2f;
        this.f[1] = 3f;
        this.f[2] = 636f;
        this.f[3] = 46f;
        this.f[4] = 220f;
        this.f[5] = 40f;
        this.f[6] = 80f;
        this.f[7] = 560f;
        this.f[8] = 300f;
        this.f[9] = 42f;
        this.f[10] = 82f;
        this.f[11] = 556f;
        this.f[12] = 276f;
        this.f[13] = 390f;
        this.f[14] = 380f;
        for (a= 0; a < 15; a++)
        {
            this.f[a] = (this.f[a] * this.factor);
        }
        
        this.textStyleCenter.fontSize = (int) (this.fs[0] * this.factor);
        this.textStyle.fontSize = (int) (this.fs[1] * this.factor);
        this.textStyleButton.fontSize = (int) (this.fs[2] * this.factor);
        this.editStyle.fontSize = (int) (this.fs[3] * this.factor);
        this.textStyleSplash.fontSize = (int) (this.fs[4] * this.factor);
        if (this.Background) {
            global::UnityEngine.Rect inset = this.Background.pixelInset;
            inset.width = global::UnityEngine.Screen.width;
            this.Background.pixelInset = inset;
            inset = this.Background.pixelInset;
            inset.height = global::UnityEngine.Screen.height;
            this.Background.pixelInset = inset;
        }
        
        // Picks the message by language and by preview versus demo.
        if (this.oLang) {
            if (this.isPreview) {
                this.sText = "Diese Preview befindet sich in Arbeit und ist noch nicht fertig!\n" + "In der vorliegenden Version ist das Verhalten der KI-Spieler noch\n" + "nicht ganz ausgrereift.\n\n" + "Diese Version dient in erster Linie dazu, Ungereimtheiten und Fehler\n" + "zu finden. Sie soll einen Einblick geben, wie das fertige Spiel später\n" + "aussehen wird.\n\n" + "Sollten Sie Fehler finden oder Verbesserungsvorschläge haben,\n" + "würde ich mich über eine Nachricht freuen.\n\n" + "Ich wünsche Ihnen viel Spaß mit dieser Preview.";
            }
            else {
                this.sText = "Die teilweise eingeschränkte Demo soll Ihnen die Möglichkeit geben,\n" + "sich einen Überblick über den Umfang und die Leistung des Spiels\n" + "machen zu können.\n\n" + "Im Gegensatz zur uneingeschränkten Vollversion wird in der Demo\n" + "lediglich das erste Tor gezählt. Das Spiel wird zwar fortgesetzt, aber\n" + "alle weiteren Tore werden ignoriert.\n\n" + "Dadurch können Sie das komplette Spiel intensiv testen!\n\n" + "Ich hoffe, Sie haben Spaß an Cheery Soccer und seinem\n" + "unkomplizierten Spielablauf. Wenn Ihnen die Demo gefällt, würde ich\n" + "mich freuen, wenn Sie das Spiel kaufen würden.";
            }
            
        }
        else {
            if (this.isPreview) {
                this.sText = "Diese Preview befindet sich in Arbeit und ist noch nicht fertig!\n" + "In der vorliegenden Version ist das Verhalten der KI-Spieler noch\n" + "nicht ganz ausgrereift.\n\n" + "Diese Version dient in erster Linie dazu, Ungereimtheiten und Fehler\n" + "zu finden. Sie soll einen Einblick geben, wie das fertige Spiel später\n" + "aussehen wird.\n\n" + "Sollten Sie Fehler finden oder Verbesserungsvorschläge haben,\n" + "würde ich mich über eine Nachricht freuen.\n\n" + "Ich wünsche Ihnen viel Spaß mit dieser Preview.";
            }
            else {
                this.sText = "The partially restricted demo should give you the opportunity to\n" + "have a look at the complexity and the power of the game.\n\n" + "Unlike the unrestricted full version, only the first goal is scored.\n" + "The game will continue but all other goals will be ignored.\n\n" + "This allows you to test the complete game intensely!\n\n" + "I hope you have fun with Cheery Soccer and its uncomplicated\n" + "gameplay.\n\n" + "If you like the demo, buy the full-version, please.";
            }
            
        }
        
    }
    
    /// <summary>
    /// Draws the splash when oPrevSplash is set, otherwise the registration form. Unity can call
    /// this several times per frame.
    /// </summary>
    public virtual void  OnGUI()
    {
        // Index into f for the demo button's y position. It is 19 by default and 34 whenever a
        // status message takes the space above.
        int iDemoButtonY = 19;
        this.blink += global::UnityEngine.Time.deltaTime;
        if ((this.blink > 0.75f)) {
            this.blink = -0.5f;
        }
        
        // Splash: a title bar, a text panel, and Quit and Start buttons that stay inactive until
        // their delay has passed.
        if (this.oPrevSplash) {
            global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[0] + fOffset.x), (this.f[1] + fOffset.y), this.f[2], this.f[3]), string.Empty);
            if (this.oLang) {
                if (this.isPreview) {
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(0, (this.f[1] + fOffset.y), global::UnityEngine.Screen.width, this.f[3]), ("Danke, dass Sie " + global::UnityEngine.Application.productName) + " testen", this.textStyleCenter);
                }
                else {
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(0, (this.f[1] + fOffset.y), global::UnityEngine.Screen.width, this.f[3]), ("Danke, dass Sie " + global::UnityEngine.Application.productName) + " spielen", this.textStyleCenter);
                }
                
            }
            else {
                if (this.isPreview) {
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(0, (this.f[1] + fOffset.y), global::UnityEngine.Screen.width, this.f[3]), "Thank you for testing " + global::UnityEngine.Application.productName, this.textStyleCenter);
                }
                else {
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(0, (this.f[1] + fOffset.y), global::UnityEngine.Screen.width, this.f[3]), "Thank you for playing " + global::UnityEngine.Application.productName, this.textStyleCenter);
                }
                
            }
            
            global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[5] + fOffset.x), (this.f[6] + fOffset.y), this.f[7], this.f[8]), string.Empty);
            global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[9] + fOffset.x), (this.f[10] + fOffset.y), this.f[11], this.f[12]), this.sText, this.textStyleSplash);
            if (this.oLang) {
                // Until Time.time passes the absolute SecsToEndButton, a label with a box over it
                // stands in for the button, so it looks present but cannot be clicked.
                if ((this.SecsToEndButton < global::UnityEngine.Time.time)) {
                    if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect((this.f[14] + fOffset.x), (this.f[13] + fOffset.y), this.f[4], this.f[5]), string.Empty)) {
                        global::UnityEngine.Application.Quit();
                    }
                    
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[14] + fOffset.x), (this.f[13] + fOffset.y), this.f[4], this.f[5]), "Beenden", this.textStyleButton);
                }
                else {
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[14] + fOffset.x), (this.f[13] + fOffset.y), this.f[4], this.f[5]), "Beenden", this.textStyleButton);
                    global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[14] + fOffset.x), (this.f[13] + fOffset.y), this.f[4], this.f[5]), string.Empty);
                }
                
                // Start loads LoadScene directly. RegisterVars was already filled by CallGameDemo.
                if ((this.SecsToStartButton < global::UnityEngine.Time.time)) {
                    if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect((this.f[5] + (fOffset.x)), (this.f[13] + (fOffset.y)), this.f[8], this.f[5]), string.Empty)) {
                        global::UnityEngine.Application.LoadLevel(this.LoadScene);
                    }
                    
                    if (this.isPreview) {
                        global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[5] + fOffset.x), (this.f[13] + fOffset.y), this.f[8], this.f[5]), (global::UnityEngine.Application.productName) + " Preview spielen", this.textStyleButton);
                    }
                    else {
                        global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[5] + fOffset.x), (this.f[13] + fOffset.y), this.f[8], this.f[5]), (global::UnityEngine.Application.productName) + " Demo spielen", this.textStyleButton);
                    }
                    
                }
                else {
                    if (this.isPreview) {
                        global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[5] + fOffset.x), (this.f[13] + fOffset.y), this.f[8], this.f[5]), (global::UnityEngine.Application.productName) + " Preview spielen", this.textStyleButton);
                    }
                    else {
                        global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[5] + fOffset.x), (this.f[13] + fOffset.y), this.f[8], this.f[5]), (global::UnityEngine.Application.productName) + " Demo spielen", this.textStyleButton);
                    }
                    
                    global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[5] + fOffset.x), (this.f[13] + fOffset.y), this.f[8], this.f[5]), string.Empty);
                }
                
            }
            else {
                if ((this.SecsToEndButton < global::UnityEngine.Time.time)) {
                    if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect((this.f[14] + fOffset.x), (this.f[13] + fOffset.y), this.f[4], this.f[5]), string.Empty)) {
                        global::UnityEngine.Application.Quit();
                    }
                    
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[14] + fOffset.x), (this.f[13] + fOffset.y), this.f[4], this.f[5]), "Quit", this.textStyleButton);
                }
                else {
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[14] + fOffset.x), (this.f[13] + fOffset.y), this.f[4], this.f[5]), "Quit", this.textStyleButton);
                    global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[14] + fOffset.x), (this.f[13] + fOffset.y), this.f[4], this.f[5]), string.Empty);
                }
                
                if ((this.SecsToStartButton < global::UnityEngine.Time.time)) {
                    if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect((this.f[5] + fOffset.x), (this.f[13] + fOffset.y), this.f[8], this.f[5]), string.Empty)) {
                        global::UnityEngine.Application.LoadLevel(this.LoadScene);
                    }
                    
                    if (this.isPreview) {
                        global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[5] + fOffset.x), (this.f[13] + fOffset.y), this.f[8], this.f[5]), ("Play " + global::UnityEngine.Application.productName) + " preview", this.textStyleButton);
                    }
                    else {
                        global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[5] + fOffset.x), (this.f[13] + fOffset.y), this.f[8], this.f[5]), ("Play " + global::UnityEngine.Application.productName) + " demo", this.textStyleButton);
                    }
                    
                }
                else {
                    if (this.isPreview) {
                        global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[5] + fOffset.x), (this.f[13] + fOffset.y), this.f[8], this.f[5]), ("Play " + global::UnityEngine.Application.productName) + " preview", this.textStyleButton);
                    }
                    else {
                        global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[5] + fOffset.x), (this.f[13] + fOffset.y), this.f[8], this.f[5]), ("Play " + global::UnityEngine.Application.productName) + " demo", this.textStyleButton);
                    }
                    
                    global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[5] + fOffset.x), (this.f[13] + fOffset.y), this.f[8], this.f[5]), string.Empty);
                }
                
            }
            
        }
        else {
            // The form stays hidden while the stored values are checked and when Awake found no
            // need for it.
            if ((this.oHasRegInfoStored || !this.needRegInfo)) {
                return ;
            }
            
            if (this.RemoveKeyAtStart) {
                global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(fOffset.x, (this.f[37] + fOffset.y), this.f[4], this.f[26]), "-----------------------------------------------------------------------------------------------------------------------");
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(fOffset.x, (this.f[37] + fOffset.y), this.f[4], this.f[26]), "VORSICHT!!\nREMOVEKEY ist aktiviert!!", this.textStyleCenter);
            }
            
            // Expired version: a message plus three buttons. Two open a web page and then quit,
            // and the third only quits. The key fields are not shown.
            if (!RegisterPrev.timeRestrictionOK) {
                global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[0] + fOffset.x), (this.f[28] + fOffset.y), this.f[2], this.f[29]), string.Empty);
                if (!this.oLang) {
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(fOffset.x, (this.f[27] + fOffset.y), this.f[4], this.f[26]), "Testing time is Over\nPlease contact info@gamestudio.example for another version", this.textStyleCenter);
                    if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect((this.f[10] + fOffset.x), (this.f[25] + fOffset.y), this.f[9], this.f[16]), string.Empty)) {
                        global::UnityEngine.Application.OpenURL("http://www.gamestudio.example/html/contacte.html");
                        global::UnityEngine.Application.Quit();
                    }
                    
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[10] + fOffset.x), (this.f[25] + fOffset.y), this.f[9], this.f[16]), "Contact Valleria", this.textStyleButton);
                    if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect((this.f[10] + fOffset.x), (this.f[17] + fOffset.y), this.f[9], this.f[16]), string.Empty)) {
                        global::UnityEngine.Application.OpenURL("http://www.gamestudio.example/html/soft1_e.html");
                        global::UnityEngine.Application.Quit();
                    }
                    
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[10] + fOffset.x), (this.f[17] + fOffset.y), this.f[9], this.f[16]), "Visit homepage", this.textStyleButton);
                    if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect((this.f[10] + fOffset.x), (this.f[24] + fOffset.y), this.f[9], this.f[16]), string.Empty)) {
                        global::UnityEngine.Application.Quit();
                    }
                    
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[10] + fOffset.x), (this.f[24] + fOffset.y), this.f[9], this.f[16]), "End program", this.textStyleButton);
                }
                else {
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(fOffset.x, (this.f[27] + fOffset.y), this.f[4], this.f[26]), "Test-Zeit ist vorrüber!\nBitte kontaktieren Sie info@gamestudio.example für eine neue Version", this.textStyleCenter);
                    if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect((this.f[10] + fOffset.x), (this.f[25] + fOffset.y), this.f[9], this.f[16]), string.Empty)) {
                        global::UnityEngine.Application.OpenURL("http://www.gamestudio.example/html/contactd.html");
                        global::UnityEngine.Application.Quit();
                    }
                    
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[10] + fOffset.x), (this.f[25] + fOffset.y), this.f[9], this.f[16]), "Valleria kontaktieren", this.textStyleButton);
                    if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect((this.f[10] + fOffset.x), (this.f[17] + fOffset.y), this.f[9], this.f[16]), string.Empty)) {
                        global::UnityEngine.Application.OpenURL("http://www.gamestudio.example/html/soft1_d.html");
                        global::UnityEngine.Application.Quit();
                    }
                    
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[10] + fOffset.x), (this.f[17] + fOffset.y), this.f[9], this.f[16]), "Homepage besuchen", this.textStyleButton);
                    if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect((this.f[10] + fOffset.x), (this.f[24] + fOffset.y), this.f[9], this.f[16]), string.Empty)) {
                        global::UnityEngine.Application.Quit();
                    }
                    
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[10] + fOffset.x), (this.f[24] + fOffset.y), this.f[9], this.f[16]), "Programm beenden", this.textStyleButton);
                }
                
            }
            else {
                if (!this.TextAbdunkeln) {
                    global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[0] + fOffset.x), (this.f[1] + fOffset.y), this.f[2], this.f[3]), string.Empty);
                }
                
                if (this.oLang) {
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(fOffset.x, (this.f[1] + fOffset.y), this.f[4], this.f[3]), "Geben Sie die Registrier-Daten ein:", this.textStyleCenter);
                }
                else {
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(fOffset.x, (this.f[1] + fOffset.y), this.f[4], this.f[3]), "Enter registration information:", this.textStyleCenter);
                }
                
                if (this.TextAbdunkeln) {
                    global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[0] + fOffset.x), (this.f[1] + fOffset.y), this.f[2], this.f[3]), string.Empty);
                }
                
                // Boxes and fields move left by iDatabaseStrechCalc and widen by the same amount,
                // so their right edges stay fixed.
                global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(((this.f[5] - this.iDatabaseStrechCalc) + fOffset.x), (this.f[6] + fOffset.y + this.RemoveIntY), (this.f[7] + this.iDatabaseStrechCalc), this.f[8]), string.Empty);
                global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(((this.f[9] - this.iDatabaseStrechCalc) + fOffset.x), (this.f[10] + fOffset.y + this.RemoveIntY), (this.f[11] + this.iDatabaseStrechCalc), this.f[12]), string.Empty);
                // The returned text is assigned to the static every frame, so the typed name is
                // what the checks and the stored value use.
                RegisterPrev.Username = global::UnityEngine.GUI.TextField(new global::UnityEngine.Rect(((this.f[33] - this.iDatabaseStrechCalc) + fOffset.x), (this.f[31] + fOffset.y + this.RemoveIntY), ((this.f[11] + this.iDatabaseStrechCalc) - 12), this.f[12]), RegisterPrev.Username, this.editStyle);
                
                global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(((this.f[9] - this.iDatabaseStrechCalc) + fOffset.x), (this.f[9] + fOffset.y + this.RemoveIntY), (this.f[11] + this.iDatabaseStrechCalc), this.f[12]), string.Empty);
                RegisterPrev.RegKey = global::UnityEngine.GUI.TextField(new global::UnityEngine.Rect(((this.f[33] - this.iDatabaseStrechCalc) + fOffset.x), (this.f[30] + fOffset.y + this.RemoveIntY), ((this.f[11] + this.iDatabaseStrechCalc) - 12), this.f[12]), RegisterPrev.RegKey, this.editStyle);
                global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(((this.f[13] - this.iDatabaseStrechCalc) + fOffset.x), (this.f[10] + fOffset.y + this.RemoveIntY), this.f[14], this.f[12]), string.Empty);
                global::UnityEngine.GUI.Box(new global::UnityEngine.Rect(((this.f[13] - this.iDatabaseStrechCalc) + fOffset.x), (this.f[9] + fOffset.y + this.RemoveIntY), this.f[14], this.f[12]), string.Empty);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(((this.f[32] - this.iDatabaseStrechCalc) + fOffset.x), (this.f[31] + fOffset.y + this.RemoveIntY), this.f[14], this.f[12]), "User-Key:", this.textStyle);
                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(((this.f[32] - this.iDatabaseStrechCalc) + fOffset.x), (this.f[30] + fOffset.y + this.RemoveIntY), this.f[14], this.f[12]), "Reg-Key:", this.textStyle);
                // With no connection, the DeviceIDOK and regOK pair chooses between an
                // activation-needs-internet message and a key-in-use-elsewhere message.
                if (this.oNoInternetConnection) {
                    global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[37] + fOffset.y), this.f[23], this.f[26]), string.Empty);
                    if ((this.blink >= 0)) {
                        if (this.oLang) {
                            global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(fOffset.x, (this.f[37] + fOffset.y), this.f[4], this.f[26]), "Achtung!!\nKEINE INTERNET-VERBINDUNG!", this.textStyleCenter);
                        }
                        else {
                            global::UnityEngine.GUI.Label(new global::UnityEngine.Rect(fOffset.x, (this.f[37] + fOffset.y), this.f[4], this.f[26]), "Attention!!\nNO INTERNET CONNECTION!", this.textStyleCenter);
                        }
                        
                    }
                    
                    if ((this.DeviceIDOK && !RegisterPrev.regOK)) {
                        iDemoButtonY = 34;
                        global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), string.Empty);
                        if (this.oLang) {
                            global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), "Sie benötigen eine\nInternetverbindung, um\n" + (global::UnityEngine.Application.productName) + " zu aktivieren.", this.textStyleCenter);
                        }
                        else {
                            global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), "You need an\ninternet connection to\nactivate " + (global::UnityEngine.Application.productName) + " .", this.textStyleCenter);
                        }
                        
                    }
                    else {
                        if (!this.DeviceIDOK) {
                            iDemoButtonY = 34;
                            global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), string.Empty);
                            if (this.oLang) {
                                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), "Dieser Registrierschlüssel wird bereits auf einem\nanderen PC verwendet. Um eine erneute Aktivierung\nmit diesem Registrierschlüssel vornehmen zu können,\nbenötigen Sie eine Internetverbindung!", this.textStyleCenter);
                            }
                            else {
                                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), "This registration key is already in use\non another PC. To reactivate the key on this machine,\nyou need an internet connection!", this.textStyleCenter);
                            }
                            
                        }
                        
                    }
                    
                }
                else {
                    // With a connection, the status comes from iLastRunID.
                    if ((this.iLastRunID > 0)) {
                        iDemoButtonY = 34;
                        global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), string.Empty);
                        if (this.oLang) {
                            global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), "Dieser Registrierschlüssel wird bereits auf einem\nanderen PC verwendet. Sie können denselben Key\n erst wieder in " + (15 - this.iLastRunID) + " Tagen aktivieren.", this.textStyleCenter);
                        }
                        else {
                            global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), "This registration key is already in use\non another PC. You can reactivate this key\nin " + (15 - this.iLastRunID) + " days.", this.textStyleCenter);
                        }
                        
                    }
                    else {
                        if ((this.iLastRunID == -1)) {
                            iDemoButtonY = 34;
                            global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), string.Empty);
                            if (this.oLang) {
                                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), "Dieser Registrierschlüssel ist ungültig.", this.textStyleCenter);
                            }
                            else {
                                global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), "This registration key is invalid.", this.textStyleCenter);
                            }
                            
                        }
                        else {
                            if ((this.iLastRunID == -2)) {
                                iDemoButtonY = 34;
                                global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), string.Empty);
                                if (this.oLang) {
                                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), "Dieser Registrierschlüssel wurde gesperrt!", this.textStyleCenter);
                                }
                                else {
                                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[35] + fOffset.y), this.f[23], this.f[36]), "This registration key was deactivated!", this.textStyleCenter);
                                }
                                
                            }
                            
                        }
                        
                    }
                    
                    
                }
                
                
                // OK works only when both fields are non-empty. Otherwise a label with a box over
                // it is drawn in its place.
                if (((RegisterPrev.Username.Length > 0) && (RegisterPrev.RegKey.Length > 0))) {
                    if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect((this.f[9] + fOffset.x), ((this.f[11] + fOffset.y) + this.RemoveIntY), this.f[5], this.f[16]), string.Empty)) {
                        if (this.CheckKeyDatabase) {
                            this.CheckRegKeyDatabase(false);
                        }
                        else {
                            this.CheckRegKey();
                        }
                        
                        // Holds the GUI for half a second of real time after the check before the
                        // result is acted on.
                        float b = (global::UnityEngine.Time.realtimeSinceStartup + 0.5f);
                        do
                        {
                            
                        }
                        while ((global::UnityEngine.Time.realtimeSinceStartup < b));
                        
                        // Only a passing check persists the name and key and leaves for the game.
                        // Outside database mode a failure clears both fields.
                        if (RegisterPrev.regOK) {
                            global::PlayerSecurePrefs.SetString("Username", RegisterPrev.Username);
                            global::PlayerSecurePrefs.SetString("RegKey", RegisterPrev.RegKey);
                            this.CallGame();
                        }
                        else {
                            if (!this.CheckKeyDatabase) {
                                RegisterPrev.Username = string.Empty;
                                RegisterPrev.RegKey = string.Empty;
                            }
                            
                        }
                        
                    }
                    
                    
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[9] + fOffset.x), ((this.f[11] + fOffset.y) + this.RemoveIntY), this.f[5], this.f[16]), "OK", this.textStyleButton);
                }
                else {
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[9] + fOffset.x), ((this.f[11] + fOffset.y) + this.RemoveIntY), this.f[5], this.f[16]), "OK", this.textStyleButton);
                    global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[9] + fOffset.x), ((this.f[11] + fOffset.y) + this.RemoveIntY), this.f[5], this.f[16]), string.Empty);
                }
                
                // Cancel always quits the application.
                if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect((this.f[15] + fOffset.x), ((this.f[11] + fOffset.y) + this.RemoveIntY), this.f[5], this.f[16]), string.Empty)) {
                    global::UnityEngine.Application.Quit();
                }
                
                if (this.oLang) {
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[15] + fOffset.x), ((this.f[11] + fOffset.y) + this.RemoveIntY), this.f[5], this.f[16]), "Abbruch", this.textStyleButton);
                }
                else {
                    global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[15] + fOffset.x), ((this.f[11] + fOffset.y) + this.RemoveIntY), this.f[5], this.f[16]), "Cancel", this.textStyleButton);
                }
                
                // Shown only when the demo is allowed. It goes to the splash and not to the game.
                if (this.AllowContinueDemo) {
                    if (this.DemoBox) {
                        global::UnityEngine.GUI.Box(new global::UnityEngine.Rect((this.f[18] + fOffset.x), (this.f[20] + fOffset.y), this.f[21], this.f[22]), string.Empty);
                    }
                    
                    if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[iDemoButtonY] + fOffset.y), this.f[23], this.f[16]), string.Empty)) {
                        this.CallGameDemo();
                    }
                    
                    if (this.isPreview) {
                        if (this.oLang) {
                            global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[iDemoButtonY] + fOffset.y), this.f[23], this.f[16]), "Mit der Preview fortfahren...", this.textStyleButton);
                        }
                        else {
                            global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[iDemoButtonY] + fOffset.y), this.f[23], this.f[16]), "continue with the Preview...", this.textStyleButton);
                        }
                        
                    }
                    else {
                        if (this.oLang) {
                            global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[iDemoButtonY] + fOffset.y), this.f[23], this.f[16]), "Mit der DEMO fortfahren...", this.textStyleButton);
                        }
                        else {
                            global::UnityEngine.GUI.Label(new global::UnityEngine.Rect((this.f[12] + fOffset.x), (this.f[iDemoButtonY] + fOffset.y), this.f[23], this.f[16]), "continue with the DEMO...", this.textStyleButton);
                        }
                        
                    }
                    
                }
                
            }
            
        }
        
    }
    
    /// <summary>
    /// Marks the check done, publishes the name for display, and loads the game as full version
    /// with no forced resolution (-1).
    /// </summary>
    public virtual void  CallGame()
    {
        RegisterVars.Checked = true;
        if (this.PruefsummeNamen) {
            // Removes the four-character "-NNN" checksum suffix, so "NAME-123" becomes "NAME".
            // This assumes the name passed the suffix check.
            RegisterVars.RegName = RegisterPrev.Username.Substring(0, (RegisterPrev.Username.Length - 4));
        }
        else {
            RegisterVars.RegName = RegisterPrev.Username;
        }
        
        RegisterVars.ShowRegName = this.showRegName;
        RegisterVars.StartDemo = false;
        RegisterVars.Preview = false;
        RegisterVars.ResetScreenX = -1;
        RegisterVars.ResetScreenY = -1;
        RegisterVars.DemoSplashScreen = string.Empty;
        global::UnityEngine.Application.LoadLevel(this.LoadScene);
    }
    
    /// <summary>
    /// Publishes demo settings, including the splash scene for exit and the window size unless
    /// NoOwnScreenRes is set, then switches this component to the splash instead of loading.
    /// </summary>
    public virtual void  CallGameDemo()
    {
        RegisterVars.Checked = true;
        RegisterVars.RegName = string.Empty;
        RegisterVars.StartDemo = true;
        RegisterVars.Preview = this.isPreview;
        if (!this.NoOwnScreenRes) {
            RegisterVars.ResetScreenX = this.ScreenX;
            RegisterVars.ResetScreenY = this.ScreenY;
        }
        else {
            RegisterVars.ResetScreenX = -1;
            RegisterVars.ResetScreenY = -1;
        }
        
        if (this.isPreview) {
            RegisterVars.DemoSplashScreen = this.PreviewSplashScreen;
        }
        else {
            RegisterVars.DemoSplashScreen = this.DemoSplashScreen;
        }
        
        // Turns the relative delays into absolute times. Called at Time.time 10, the Quit button
        // unlocks at 13.5 and Start at 11.5.
        this.SecsToEndButton = (this.SecsToEndButton + global::UnityEngine.Time.time);
        this.SecsToStartButton = (this.SecsToStartButton + global::UnityEngine.Time.time);
        // From here on Update and OnGUI use the splash layout.
        this.oPrevSplash = true;
        this.RecalculateSplash();
    }
    
    /// <summary>
    /// Recomputes the expected key from the name and AppNameForRegister as three decimal sums
    /// joined by "-", compares it with RegKey, and then optionally checks the name against the
    /// blacklists.
    /// </summary>
    public virtual void  CheckRegKey()
    {
        int v = default(int);
        int a = 0;
        int b = 0;
        int c = 0;
        int g = 0;
        int i = 0;
        int o = 0;
        int p = 0;
        char q = default(char);
        string r = RegisterPrev.Username;
        string s = string.Empty;
        string t = string.Empty;
        // Spaces are stripped only for the emptiness test below, so a key of only spaces counts as
        // empty.
        string u = RegisterPrev.RegKey.Replace(" ", string.Empty);
        RegisterPrev.regOK = false;
        RegisterPrev.regOKBAK = false;
        // This path does no device check, so the device status never blocks here.
        this.DeviceIDOK = true;
        if (((r.Length == 0) || (u.Length == 0))) {
            return ;
        }
        
        // The name must end in "-" plus three characters. Those are parsed into v and removed from
        // r, and then p is built from the upper-cased name without spaces, using
        // position-dependent weights of 3, 7 or 5.
        if (this.PruefsummeNamen) {
            v = -1;
            if (((r.Length > 4) && (r.Substring((r.Length - 4), 1) == "-"))) {
                v = global::UnityScript.Lang.UnityBuiltins.parseInt(r.Substring((r.Length - 3), 3));
                r = r.Substring(0, (r.Length - 4));
            }
            
            // A name without the suffix clears both fields and leaves regOK false.
            if ((v == -1)) {
                RegisterPrev.Username = string.Empty;
                RegisterPrev.RegKey = string.Empty;
                return ;
            }
            
            s = r.ToUpper();
            s = s.Replace(" ", string.Empty);
            for (a = 0; (a < s.Length); ++a)
            {
                t = s.Substring(a, 1);
                if ((a == 0) || (a == 2) || (a == 5) || (a == 8) || (a == 12) || (a == 14) || (a == 18) || (a == 22) || (a == 27) || (a == 29) || (a == 33) || (a == 36)) {
                    q = t[0];
                    b = (int) q;
                    p += (b * 3);
                }
                else {
                    if ((a == 1) || (a == 3) || (a == 6) || (a == 11) || (a == 15) || (a == 17) || (a == 20) || (a == 25) || (a == 28) || (a == 31) || (a == 34) || (a == 35)) {
                        q = t[0];
                        b = (int) q;
                        p += (b * 7);
                    }
                    else {
                        q = t[0];
                        b = (int) q;
                        p += (b * 5);
                    }
                    
                }
                
            }
            
            // Folds p into the range 100..998. For example, 2500 becomes 1502 and then 504, and 50
            // becomes 150.
            while ((p > 998))
            {
                p -= 998;
            }
            
            while ((p < 100))
            {
                p += 100;
            }
            
        }
        
        // The checksum input is s, which holds the normalized name in the suffix mode, followed by
        // the upper-cased app name.
        s = ((string) (s)) + this.AppNameForRegister.ToUpper();
        // Doubled until longer than the limit and then cut. A 20-character string with a limit of
        // 50 grows to 40, then 80, and is cut to 50.
        while ((s.Length <= this.StringLaengeChecksum))
        {
            s = ((string) (s)) + s;
        }
        
        s = s.Substring(0, this.StringLaengeChecksum);
        // First sum o: each character code is weighted by 23, 17, 7 or 5 according to which fixed
        // set its position belongs to.
        for (a = 0; (a < s.Length); ++a)
        {
            t = s.Substring(a, 1);
            if ((((((((((((((a == 0) || (a == 6)) || (a == 7)) || (a == 9)) || (a == 12)) || (a == 20)) || (a == 23)) || (a == 27)) || (a == 31)) || (a == 34)) || (a == 42)) || (a == 47)))) {
                q = t[0];
                b = (int) q;
                o += (b * 23);
            }
            else {
                if ((((((((((((((a == 1) || (a == 4)) || (a == 10)) || (a == 13)) || (a == 16)) || (a == 21)) || (a == 26)) || (a == 32)) || (a == 37)) || (a == 41)) || (a == 45)) || (a == 49)))) {
                    q = t[0];
                    b = (int) q;
                    o += (b * 17);
                }
                else {
                    if ((((((((((((((a == 2) || (a == 5)) || (a == 8)) || (a == 11)) || (a == 14)) || (a == 18)) || (a == 24)) || (a == 30)) || (a == 36)) || (a == 39)) || (a == 44)) || (a == 48)))) {
                        q = t[0];
                        b = (int) q;
                        o += (b * 7);
                    }
                    else {
                        q = t[0];
                        b = (int) q;
                        o += (b * 5);
                    }
                    
                }
                
            }
            
        }
        
        // Second sum g: adds a fixed amount plus a position term for each A, E, I, O, U or hyphen.
        // Other characters add nothing.
        for (a = 0; (a < s.Length); ++a)
        {
            t = s.Substring(a, 1);
            if ((t == "A")) {
                g += (a * 2);
            }
            
            if ((t == "E")) {
                g += (843 + a);
            }
            
            if ((t == "I")) {
                g += (4958 + a);
            }
            
            if ((t == "O")) {
                g += (57 + a);
            }
            
            if ((t == "U")) {
                g += (765 + a);
            }
            
            if ((t == "-")) {
                g += (897 + a);
            }
            
        }
        
        // Third sum i: codes below 70 are tripled, 70 to 79 are doubled plus 17, and others get
        // +23. For example, A (65) adds 195 and Z (90) adds 113.
        for (a = 0; (a < s.Length); ++a)
        {
            q = s[a];
            b = (int) q;
            if ((b < 70)) {
                b = (b * 3);
            }
            else {
                if ((b < 80)) {
                    b = ((b * 2) + 17);
                }
                else {
                    b = (b + 23);
                }
                
            }
            
            i += b;
        }
        
        RegisterPrev.regOK = false;
        // The expected key is compared with RegKey exactly as typed, so case and spacing must
        // match. The suffix mode also requires v to equal p.
        t = g + "-" + o + "-" + i;
        if (this.PruefsummeNamen) {
            if ((((v == p) && (t == RegisterPrev.RegKey)))) {
                RegisterPrev.regOK = true;
            }
            
        }
        else {
            if ((t == RegisterPrev.RegKey)) {
                RegisterPrev.regOK = true;
            }
            
        }
        
        // The online list runs first and the bundled list second. Each runs only while the result
        // is still passing, and both use the name without its suffix.
        if (this.checkBlackList) {
            if ((RegisterPrev.regOK && this.BlackListLink.Length > 0)) {
                RegisterPrev.regOK = this.CheckBlackList(r);
            }
            
            if ((RegisterPrev.regOK && !(this.BlackListDefault == null))) {
                RegisterPrev.regOK = this.CheckBlackListDefault(r);
            }
            
        }
        
        // Copies the final result, including any blacklist rejection.
        RegisterPrev.regOKBAK = RegisterPrev.regOK;
    }
    
    /// <summary>
    /// Returns false if any line of the bundled list equals the name after both are trimmed and
    /// upper-cased. Trim also removes a trailing carriage return, so CRLF lists match.
    /// </summary>
    public virtual bool  CheckBlackListDefault(string s)
    {
        int a = default(int);
        int b = default(int);
        int c = default(int);
        bool g = true;
        string i = null;
        string[] o = this.BlackListDefault.text.Split(new char[]{"\n"[0]});
        s = s.Trim();
        s = s.ToUpper();
        for (a = 0; (a < o.Length); ++a)
        {
            i = o[a].Trim();
            i = i.ToUpper();
            if ((i == s)) {
                g = false;
            }
            
        }
        
        return g;
    }
    
    /// <summary>
    /// Returns false only when a download took place and the name appears in it. Every other path
    /// returns true and records today as the last update.
    /// </summary>
    public virtual bool  CheckBlackList(string s)
    {
        string a = null;
        string b = null;
        // Today packed as yyyymmdd, in the same form as the stored UpdateBL value.
        int c = ((global::System.DateTime.Now.Year * 10000) + (global::System.DateTime.Now.Month * 100)) + global::System.DateTime.Now.Day;
        int g = default(int);
        int i = default(int);
        bool o = true;
        if (global::PlayerSecurePrefs.HasKey("UpdateBL")) {
            g = global::PlayerSecurePrefs.GetInt("UpdateBL");
        }
        else {
            g = -1;
        }
        
        // A positive interval is compared against the difference of the packed values. Stored
        // ...0110 and today ...0114 give 4, which is within an interval of 5, so no download
        // happens.
        if ((this.UpdateBlackListEveryXDays == -1)) {
            o = false;
        }
        else {
            if (((g > -1) && (this.UpdateBlackListEveryXDays > 0))) {
                g = (c - g);
                if ((g <= this.UpdateBlackListEveryXDays)) {
                    o = false;
                }
                
            }
            
        }
        
        string p = null;
        global::UnityEngine.WWW q = null;
        int r = default(int);
        string t = null;
        string[] u = null;
        // The request is polled in a tight loop until it finishes, so the caller waits for the
        // whole download.
        if (((this.BlackListLink.Length > 0) && o)) {
            p = this.BlackListLink;
            q = new global::UnityEngine.WWW(p);
            o = true;
            s = s.Trim();
            s = s.ToUpper();
            do
            {
            }
            while ((!q.isDone));
            // On a download error no line is compared, so the name passes.
            if (string.IsNullOrEmpty(q.error)) {
                a = q.text;
                if ((q.text.Length > 0)) {
                    u = a.Split(new char[]{"\n"[0]});
                    for (r = 0; (r < u.Length); ++r)
                    {
                        t = u[r].Trim();
                        t = t.ToUpper();
                        if ((t == s)) {
                            o = false;
                        }
                        
                    }
                    
                }
                
            }
            
        }
        else {
            // No download was due or configured, so the name is treated as passing.
            o = true;
        }
        
        // A blocked name drops the stored date, so the next check downloads again.
        if (((!o && global::PlayerSecurePrefs.HasKey("UpdateBL")))) {
            global::PlayerSecurePrefs.DeleteKey("UpdateBL");
        }
        
        // Any passing result, whether or not a download happened, stores today as the last update.
        if (o) {
            global::PlayerSecurePrefs.SetInt("UpdateBL", c);
        }
        
        return o;
    }
    
    /// <summary>
    /// On desktop, a quit during the splash before the Quit button unlocks is cancelled. Otherwise,
    /// if the matching splash scene exists, the quit is cancelled and that scene loads instead.
    /// </summary>
    public virtual void  OnApplicationQuit()
    {
        if (!this.mobile && !this.web) {
            if (!(this.SecsToEndButton <= global::UnityEngine.Time.time) && this.oPrevSplash) {
                global::UnityEngine.Application.CancelQuit ();
            }
            else {
                if (this.isPreview) {
                    if (this.PreviewSplashScreen.Length > 0) {
                        global::UnityEngine.Application.CancelQuit ();
                        global::UnityEngine.Application.LoadLevel (this.PreviewSplashScreen);
                    }
                    
                }
                else {
                    if (this.DemoSplashScreen.Length > 0) {
                        global::UnityEngine.Application.CancelQuit ();
                        global::UnityEngine.Application.LoadLevel (this.DemoSplashScreen);
                    }
                    
                }
                
            }
            
        }
        
    }
}
