/*
 * Checks that the black-list check stores the date of its last download under UpdateBL. The entry
 * must still be there when read back through PlayerSecurePrefs, while the file named by
 * PLAYERPREFS_FILE shows neither the key nor the value as plain text.
 */
using System;
using System.IO;
using Xunit;

public class PlayerSecurePrefsTests : Game
{
	[Fact]
	public void StoredEntriesOutliveTheRunAndNeitherNameNorValueIsPlainInTheFile ()
	{
		// Today packed into one integer as year, month and day digits, the same form the stored
		// value takes.
		string date = (DateTime.Now.Year * 10000 + DateTime.Now.Month * 100 + DateTime.Now.Day).ToString();
		Start("RegisterPrev", "makeFullCheckKey=true", "CheckKeyDatabase=false", "BlackListLink=" + FileLink("list", "Someone\n"));
		Assert.True(((RegisterPrev)player.Component).CheckBlackList("Jane Doe"));
		string file = File.ReadAllText(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"));
		Assert.DoesNotContain("UpdateBL", file);
		Assert.DoesNotContain(date, file);
		Assert.Equal(int.Parse(date), PlayerSecurePrefs.GetInt("UpdateBL"));
		PlayerSecurePrefs.DeleteKey("UpdateBL");
		Assert.False(PlayerSecurePrefs.HasKey("UpdateBL"));
	}
}
