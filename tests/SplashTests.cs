/*
 * Runs the demo Splash screen and checks its buttons, the delayed Quit and the German text. It
 * also checks how an update text fetched from Link replaces the built-in text and links, is cached
 * for UpdateEveryXDays, and leaves the built-in text in place when the link fails or hangs.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

public class SplashTests : Game
{
	[Fact]
	public void BuyOpensTheOrderPageAndQuits ()
	{
		Start("Splash", "productName=MyGame", "LinkOrder=http://shop.example/order");
		// Buy opens the order link and then quits, both printed in that order.
		Assert.Equal("http://shop.example/order\nquit\n", Run("click Buy MyGame now"));
	}

	[Fact]
	public void QuitIsLiveOnlyAfterItsDelayAndACloseBeforeItIsCancelled ()
	{
		// Quit starts without brackets; a close and a click before its delay end nothing.
		Assert.Contains("\nQuit\n", Start("Splash", "SecsToEndButton=0.5"));
		Run("close", "click Quit");
		Assert.False(player.Ended);
		Assert.Contains("\n[Quit]\n", Run("wait 0.6"));
		Assert.Equal("quit\n", Run("click Quit"));
	}

	[Fact]
	public void AnUpdateTextReplacesTextAndLinksAndIsReplayedWithinItsInterval ()
	{
		// The update file as laid out here: two numeric lines, six links for English and German
		// video, order and homepage, then the English text lines and a German line.
		string update = FileLink("update", "10\n1\nhttp://new.example/video\nhttp://new.example/order\nmailto:home\nhttp://new.example/video-de\nhttp://new.example/order-de\nhttp://new.example/home-de\nNew text\nsecond line\nNeuer Text");
		string[] args = { "Splash", "productName=MyGame", "Link=" + update, "UpdateEveryXDays=5", "LinkHomepage=http://old.example/home" };
		string screen = Screen(Start(args));
		Assert.Contains("\nNew text\nsecond line\n\n[Buy MyGame now]\n[Watch Video]\n", screen);
		Assert.StartsWith("http://new.example/order\n", Run("click Buy MyGame now"));
		// The next start within UpdateEveryXDays fetches nothing and replays the cached text.
		File.Delete(new Uri(update).LocalPath);
		Assert.Contains("\nNew text\n", Start(args));
		// A link that is no http(s) address keeps the built-in one.
		Assert.StartsWith("http://old.example/home\n", Run("click Visit Homepage"));
	}

	[Fact]
	public async Task ALinkThatFailsOrNeverAnswersKeepsTheBuiltInText ()
	{
		Assert.Contains("I hope you enjoy playing the demo version.", Start("Splash", "Link=" + FileLink("none", null), "UpdateEveryXDays=5"));
		// A server that takes the request and never answers: the screen comes all the same.
		TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
		silent.Start();
		// UpdateEveryXDays=0 forces a fetch on this start. Running Start on a pool thread lets the
		// test bound how long the hanging fetch may block it.
		Task<string> started = Task.Run(() => Start("Splash", "Link=http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/update", "UpdateEveryXDays=0"));
		// The start must finish within twenty seconds despite the silent server.
		Assert.Same(started, await Task.WhenAny(started, Task.Delay(TimeSpan.FromSeconds(20))));
		Assert.Contains("I hope you enjoy playing the demo version.", await started);
		silent.Stop();
	}

	[Fact]
	public void GermanTextAndLinks ()
	{
		Environment.SetEnvironmentVariable("LANG", "de_DE.UTF-8");
		// A German LANG picks the German text, the German button label and LinkOrderGer for the
		// order button.
		Assert.Contains("Danke, dass Sie MyGame spielen", Start("Splash", "productName=MyGame", "LinkOrderGer=http://shop.example/bestellen"));
		Assert.StartsWith("http://shop.example/bestellen\n", Run("click MyGame jetzt kaufen"));
	}

	[Fact]
	public void TheLayoutKeepsItsProportionsInACentredBorder ()
	{
		Start("Splash", "PCNoOwnScreenRes=true");
		Run("resize 1280 720");
		// Factor 720 / 480 = 1.5, border (1280 - 640 * 1.5) / 2 = 160: the title box at 2 * 1.5 + 160.
		Assert.Equal(163, UnityEngine.GUI.drawn[0].rect.x);
	}
}
