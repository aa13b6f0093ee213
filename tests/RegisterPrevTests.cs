/*
 * Drives the RegisterPrev gate through its build modes (full without key, full with key check,
 * demo and testing period) and checks what it prints, which scene it loads and which RegisterVars
 * it sets. Each test starts the component with settings, feeds clicks, typing, waits, closes and
 * resizes, and reads the printed screen. Stored entries in PlayerSecurePrefs carry state between
 * starts. Server and black-list answers come from local files made with FileLink.
 */
using System;
using UnityEngine;
using Xunit;

public class RegisterPrevTests : Game
{
	/// <summary>
	/// The running component under test, cast so its public checks can be called directly.
	/// </summary>
	RegisterPrev Gate { get { return (RegisterPrev)player.Component; } }

	[Fact]
	public void FullBuildWithoutKeyLoadsTheGameAtOnce ()
	{
		// With no key to check, the very first output is the scene load, with no registration
		// screen before it.
		string printed = Start("RegisterPrev", "makeFullNoKey=true", "LoadScene=Game");
		Assert.StartsWith("LoadLevel Game\n", printed);
		Assert.True(RegisterVars.Checked);
		Assert.False(RegisterVars.StartDemo);
		Assert.False(RegisterVars.ShowRegName);
	}

	[Fact]
	public void DemoBuildPlaysOnceTheStartDelayHasPassed ()
	{
		// The start button becomes live only after SecsToStartButton, so the test clicks once too
		// early and once after a longer wait.
		string printed = Start("RegisterPrev", "makeDemo=true", "isPreview=true", "SecsToStartButton=0.3", "LoadScene=Game", "productName=MyGame");
		Assert.Contains("\nPlay MyGame demo\n", printed);
		Assert.DoesNotContain("LoadLevel", Run("click Play MyGame demo"));
		Assert.Contains("LoadLevel Game\n", Run("wait 0.4", "click Play MyGame demo"));
		Assert.True(RegisterVars.StartDemo);
		Assert.Equal(string.Empty, RegisterVars.RegName);
		// The demo build is never a preview.
		Assert.False(RegisterVars.Preview);
	}

	[Fact]
	public void OkIsLiveOnlyWithBothFieldsAndAWrongKeyClearsThem ()
	{
		// A button shown without brackets is not live; OK stays dead until both fields hold text.
		Assert.Contains("\nOK\n", Start("RegisterPrev", "makeFullCheckKey=true", "CheckKeyDatabase=false", "LoadScene=Game"));
		Assert.Contains("\nOK\n", Run("type 1 Jane Doe"));
		Assert.Contains("\n[OK]\n", Run("type 2 1-2-3"));
		// A wrong key empties both fields and leaves the player running, so the user can retry.
		string screen = Screen(Run("click OK"));
		Assert.Contains("field 1: \nfield 2: \n", screen);
		Assert.False(player.Ended);
	}

	[Fact]
	public void NameChecksumModeClearsANameWithoutItsNumber ()
	{
		// PruefsummeNamen makes the name carry a number after a dash; a bare name is cleared
		// before the key is checked.
		Start("RegisterPrev", "makeFullCheckKey=true", "CheckKeyDatabase=false", "PruefsummeNamen=true");
		RegisterPrev.Username = "Jane Doe";
		RegisterPrev.RegKey = "1-2-3";
		Gate.CheckRegKey();
		Assert.Equal(string.Empty, RegisterPrev.Username);
		RegisterPrev.Username = "Jane Doe-123";
		RegisterPrev.RegKey = "1-2-3";
		Gate.CheckRegKey();
		// The name with its number is kept, but the key is still wrong, so regOK stays false.
		Assert.Equal("Jane Doe-123", RegisterPrev.Username);
		Assert.False(RegisterPrev.regOK);
	}

	[Fact]
	public void CancelQuits ()
	{
		Start("RegisterPrev", "makeFullCheckKey=true", "CheckKeyDatabase=false");
		Assert.EndsWith("quit\n", Run("click Cancel"));
	}

	[Fact]
	public void ContinueWithTheDemoOpensTheDemoSplash ()
	{
		Start("RegisterPrev", "makeFullCheckKey=true", "CheckKeyDatabase=false", "productName=MyGame");
		Assert.Contains("\nPlay MyGame demo\n", Run("click continue with the DEMO..."));
		Assert.True(RegisterVars.StartDemo);
	}

	[Fact]
	public void RemoveKeyAtStartDeletesTheStoredEntriesAndWarns ()
	{
		foreach (string key in new[] { "Username", "RegKey", "sDeviceID", "LastRunID" })
			PlayerSecurePrefs.SetString(key, "stored");
		// With RemoveKeyAtStart all four stored entries are deleted at start and a warning is
		// printed, even though the database link gives no answer.
		string printed = Start("RegisterPrev", "makeFullCheckKey=true", "RemoveKeyAtStart=true", "DatabaseLink=" + FileLink("none", null));
		Assert.Contains("REMOVEKEY ist aktiviert", printed);
		foreach (string key in new[] { "Username", "RegKey", "sDeviceID", "LastRunID" })
			Assert.False(PlayerSecurePrefs.HasKey(key));
	}

	[Fact]
	public void CallGameHandsTheNameWithoutItsNumberToTheGame ()
	{
		// CallGame is called directly, without going through the screen.
		Start("RegisterPrev", "makeFullCheckKey=true", "CheckKeyDatabase=false", "PruefsummeNamen=true", "LoadScene=Game");
		RegisterPrev.Username = "Jane Doe-123";
		Gate.CallGame();
		// The load appears only in the output of the next step, so one zero wait is run first.
		Assert.StartsWith("LoadLevel Game\n", Run("wait 0"));
		Assert.True(RegisterVars.Checked);
		Assert.False(RegisterVars.StartDemo);
		// The dash and number are stripped before the name reaches the game, and both reset sizes
		// are left at -1.
		Assert.Equal("Jane Doe", RegisterVars.RegName);
		Assert.Equal(-1, RegisterVars.ResetScreenX);
		Assert.Equal(-1, RegisterVars.ResetScreenY);
	}

	[Theory]
	[InlineData("en_US.UTF-8", "Testing time is Over", "Contact Valleria", "http://www.gamestudio.example/html/contacte.html")]
	[InlineData("de_DE.UTF-8", "Test-Zeit ist vorrüber!", "Valleria kontaktieren", "http://www.gamestudio.example/html/contactd.html")]
	public void AfterTheTestingTimeTheContactButtonOpensTheContactPageAndQuits (string lang, string title, string contact, string page)
	{
		Environment.SetEnvironmentVariable("LANG", lang);
		// An end date in the past shows the expired screen; its title, button and contact page
		// follow the LANG setting.
		Assert.Contains(title, Start("RegisterPrev", "runUntilYear=2020", "runUntilMonth=12", "runUntilDay=31"));
		Assert.Equal(page + "\nquit\n", Run("click " + contact));
	}

	[Fact]
	public void TheLastDayIsStillInTheTestingTime ()
	{
		DateTime today = DateTime.Now;
		// The end date is inclusive: on that day the registration form still appears.
		Assert.Contains("Enter registration information:", Start("RegisterPrev", "runUntilYear=" + today.Year, "runUntilMonth=" + today.Month, "runUntilDay=" + today.Day));
	}

	[Theory]
	[InlineData("-1", "This registration key is invalid.")]
	[InlineData("-2", "This registration key was deactivated!")]
	[InlineData("5", "You can reactivate this key\nin 10 days.")]
	public void TheLicenceServersRefusalsAreShown (string answer, string message)
	{
		// Each server answer read from the file brings its own message. None of them loads the
		// game or stores a device id.
		Start("RegisterPrev", "makeFullCheckKey=true", "LoadScene=Game", "DatabaseLink=" + FileLink("answer", answer));
		string printed = Run("type 1 Jane Doe", "type 2 1-2-3", "click OK");
		Assert.Contains(message, Screen(printed));
		Assert.DoesNotContain("LoadLevel", printed);
		Assert.False(PlayerSecurePrefs.HasKey("sDeviceID"));
	}

	[Fact]
	public void OkWithoutAnAnswerAsksForAnInternetConnection ()
	{
		// A link made without content gives no answer at all.
		Start("RegisterPrev", "makeFullCheckKey=true", "LoadScene=Game", "DatabaseLink=" + FileLink("none", null));
		// The warning blinks: one of three screens 0.3 s apart shows it.
		string printed = Run("type 1 Jane Doe", "type 2 1-2-3", "click OK", "wait 0.3", "wait 0.3", "wait 0.3");
		Assert.Contains("NO INTERNET CONNECTION!", printed);
		Assert.Contains("You need an\ninternet connection to\nactivate", Screen(printed));
		Assert.DoesNotContain("LoadLevel", printed);
	}

	[Fact]
	public void OfflineStartWithAnotherPCsActivationIsRefused ()
	{
		// A stored activation whose device id differs from this machine is refused on an offline
		// start, before any screen input.
		PlayerSecurePrefs.SetString("Username", "Jane Doe");
		PlayerSecurePrefs.SetString("RegKey", "1-2-3");
		PlayerSecurePrefs.SetString("sDeviceID", "another-pc");
		PlayerSecurePrefs.SetInt("LastRunID", 0);
		string printed = Start("RegisterPrev", "makeFullCheckKey=true", "LoadScene=Game", "DatabaseLink=" + FileLink("none", null));
		Assert.Contains("This registration key is already in use\non another PC.", printed);
		Assert.DoesNotContain("LoadLevel", printed);
	}

	[Fact]
	public void TheBlackListsRefuseAListedNameAndTheDownloadWaitsForItsInterval ()
	{
		int today = DateTime.Now.Year * 10000 + DateTime.Now.Month * 100 + DateTime.Now.Day;
		string list = FileLink("list", "Someone\nJane Doe\n");
		// The same file serves as the download link and, through its local path, as the built-in
		// default list.
		Start("RegisterPrev", "makeFullCheckKey=true", "CheckKeyDatabase=false", "BlackListLink=" + list, "BlackListDefault=" + new Uri(list).LocalPath);
		Assert.True(Gate.CheckBlackList("John"));
		Assert.Equal(today, PlayerSecurePrefs.GetInt("UpdateBL"));
		// Within UpdateBlackListEveryXDays the list is not fetched.
		Assert.True(Gate.CheckBlackList("Jane Doe"));
		// An old update date makes the next check download the list again.
		PlayerSecurePrefs.SetInt("UpdateBL", 20200101);
		// The listed name matches despite surrounding spaces and different case, and the refusal
		// leaves no UpdateBL entry behind.
		Assert.False(Gate.CheckBlackList("  jane DOE "));
		Assert.False(PlayerSecurePrefs.HasKey("UpdateBL"));
		// The default list is matched the same way, without any download.
		Assert.False(Gate.CheckBlackListDefault(" JANE doe  "));
		Assert.True(Gate.CheckBlackListDefault("John"));
	}

	[Fact]
	public void ACloseOnTheDemoSplashWaitsForTheQuitDelayThenLoadsTheDemoSplashScene ()
	{
		// A close before SecsToEndButton has passed is ignored. After it, a close loads
		// DemoSplashScreen instead of quitting.
		Start("RegisterPrev", "makeDemo=true", "SecsToEndButton=0.5", "DemoSplashScreen=Thanks", "LoadScene=Game");
		Run("close");
		Assert.False(player.Ended);
		Run("wait 0.6");
		Assert.StartsWith("LoadLevel Thanks\n", Run("close"));
	}

	[Fact]
	public void AResizeKeepsTheDemoSplashsButtonsLive ()
	{
		Start("RegisterPrev", "makeDemo=true", "SecsToEndButton=0.3", "SecsToStartButton=0.3", "productName=MyGame");
		Run("wait 0.4");
		// After a resize both delayed buttons still show in brackets, so their live state survives
		// the new layout.
		Assert.Contains("\n[Quit]\n[Play MyGame demo]\n", Run("resize 1024 768"));
	}

	[Fact]
	public void OnASmallMonitorTheRegistrationWindowTakesTheCalculatedSize ()
	{
		// This ScreenX setting makes the registration window take a 640 by 480 size.
		Start("RegisterPrev", "makeFullCheckKey=true", "CheckKeyDatabase=false", "ScreenX=1915");
		Assert.Equal(640, UnityEngine.Screen.width);
		Assert.Equal(480, UnityEngine.Screen.height);
	}
}
