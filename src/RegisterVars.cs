/*
 * Holds public static bools, strings and ints that any script can read or set; none is saved with
 * a scene, so each run starts from these initializers.
 */
using System;

[Serializable]
public class RegisterVars : UnityEngine.MonoBehaviour
{
	[NonSerialized]
public static bool Preview = false;
	[NonSerialized]
public static bool Checked = false;
	[NonSerialized]
public static string DemoSplashScreen = "";
	[NonSerialized]
public static string RegName = "";
	[NonSerialized]
public static bool StartDemo = true;
	[NonSerialized]
public static bool ShowRegName = true;
	[NonSerialized]
public static int ResetScreenX = 0;
	[NonSerialized]
public static int ResetScreenY = 0;
}
