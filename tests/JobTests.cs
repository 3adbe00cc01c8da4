/*
 * Each test plays one scene, or the whole game, from a start build index through a fixed list of
 * typed commands and checks that the expected lines show up in the output in the given order.
 * Play.Scene takes the build index and the commands and returns what Engine.Say printed. The move
 * lists are shared: the dice and dots scenes both use stampFour, and the two print scenes both use
 * print. Shows builds the sprite-swap lines that tk2dSprite.SetSprite prints.
 */
using System.Linq;
using Xunit;

/// <summary>One test a job of ../shared/JOBS.md, each played with the moves written there.</summary>
public class JobTests {
	/// <summary>
	/// The first tap on btnPlay comes before the intro has finished and is refused. After six
	/// seconds, btnLikeus opens the store and a second btnPlay goes on to build index 2.
	/// </summary>
	static readonly string[] menu = { "tap btnPlay", "wait 6", "tap btnLikeus", "tap btnPlay" };
	static readonly string[] loading = { "wait 8" };
	/// <summary>
	/// Two quick taps stamp the first die and get the second refused. The three repeats stamp the
	/// other three, so four dice are stamped in all.
	/// </summary>
	static readonly string[] stampFour = new[] { "wait 5", "tap btnMachine", "tap btnMachine", "wait 6" }
		.Concat (Play.Repeat (3, "tap btnMachine", "wait 6")).Concat (new[] { "wait 3", "tap nextButton" }).ToArray ();
	/// <summary>
	/// The second btnPink and the btnRed that follows it are refused, so only pink and then green
	/// reach the dice.
	/// </summary>
	static readonly string[] colour = { "tap btnPink", "wait 7", "tap btnPink", "tap btnRed", "wait 6", "tap btnGreen", "wait 10", "tap nextButton" };
	/// <summary>
	/// Each of the four colour buttons runs ten commands: pick the colour, then lift all four
	/// lifters in turn. With the two leading moves and the final nextButton, that makes 43
	/// commands.
	/// </summary>
	static readonly string[] chips = new[] { "wait 5", "tap btnLifter1" }
		.Concat (new[] { "btnRed", "btnGreen", "btnBlue", "btnYellow" }.SelectMany (button => new[] {
			"tap " + button, "wait 4", "tap btnLifter1", "wait 4", "tap btnLifter2", "wait 4", "tap btnLifter3", "wait 4", "tap btnLifter4", "wait 11" }))
		.Concat (new[] { "tap nextButton" }).ToArray ();
	/// <summary>
	/// The first drag to (5, 5) is off the drop zone, so the material snaps back. The drag to (0,
	/// 0) then places it.
	/// </summary>
	static readonly string[] buckets = new[] { "wait 6", "drag plasticMaterial 5 5", "drag plasticMaterial 0 0", "wait 1", "tap btnWheel", "wait 9", "tap btnMachine", "wait 11" }
		.Concat (Play.Repeat (3, "tap btnLifter", "wait 11")).Concat (new[] { "tap nextButton" }).ToArray ();
	/// <summary>
	/// Tapping the pipe before a colour is picked is refused. btnBlue after btnRed is refused too,
	/// so the first large bucket gets red alone.
	/// </summary>
	static readonly string[] paint = {
		"wait 6", "drag bucketSmall1 0 0", "wait 3", "tap pipe", "tap btnRed", "tap btnBlue", "tap pipe", "wait 7",
		"drag bucketSmall2 0 0", "wait 3", "tap btnYellow", "tap pipe", "wait 7",
		"drag bucketSmall3 0 0", "wait 3", "tap btnGreen", "tap pipe", "wait 9", "tap nextButton" };
	/// <summary>
	/// These are dragged to (0, 0) one by one, two seconds apart. MakingBoardPlacesEveryPieceInTurn
	/// expects them to be placed in this same order.
	/// </summary>
	static readonly string[] placed = {
		"greenSheet", "redSheet", "yellowSheet", "blueSheet", "greenArrow", "redArrow", "blueArrow", "yellowArrow",
		"chipGreen1", "chipGreen2", "chipGreen3", "chipGreen4", "chipYellow1", "chipYellow2", "chipYellow3", "chipYellow4",
		"chipBlue1", "chipBlue2", "chipBlue3", "chipBlue4", "chipRed1", "chipRed2", "chipRed3", "chipRed4" };
	/// <summary>
	/// The drag of glueMachine to (5, 5) misses its drop zone and snaps back. Four drags to (0, 0),
	/// six seconds apart, then place it once for each glue line.
	/// </summary>
	static readonly string[] board = new[] {
		"wait 6", "tap scaleRight", "tap scaleLeft", "wait 2", "tap scaleRight", "wait 2",
		"drag cutter 0 0", "wait 9", "drag cutter 0 0", "wait 9", "drag glueMachine 5 5" }
		.Concat (Play.Repeat (4, "drag glueMachine 0 0", "wait 6"))
		.Concat (new[] { "wait 5", "drag paper 0 0", "wait 3", "drag stamp 0 0", "wait 5" })
		.Concat (placed.SelectMany (item => new[] { "drag " + item + " 0 0", "wait 2" }))
		.Concat (new[] { "wait 2", "tap nextButton" }).ToArray ();
	static readonly string[] print = { "wait 5", "tap btnGreen", "tap btnRed", "wait 4", "tap btnGreen", "wait 4", "tap btnBlue", "wait 4", "tap btnYellow", "wait 9", "tap nextButton" };
	static readonly string[] end = { "tap homeButton", "wait 12", "tap reloadButton", "tap homeButton" };
	/// <summary>
	/// Kept as a prefix only, so a store line with any app id after it still matches.
	/// </summary>
	const string store = "open https://play.google.com/store/apps/details?id=";

	/// <summary>
	/// For example, Shows ("pinkdice", "dice1") gives "dice1 shows pinkdice", the same form
	/// tk2dSprite.SetSprite prints.
	/// </summary>
	static string[] Shows (string sprite, params string[] names) {
		return names.Select (name => name + " shows " + sprite).ToArray ();
	}

	[Fact]
	public void MainMenuRefusesPlayDuringTheIntroThenOpensTheStoreAndPlays () {
		Play.InOrder (Play.Scene (0, menu), "btnPlay can't be tapped now", "btnPlay tappable", store, "level 2 GameLoading");
	}

	[Fact]
	public void LoadingAsksForAnInterstitialThenLoadsTheNextAndGoesOn () {
		Play.InOrder (Play.Scene (2, loading), "ad: AdMob interstitial asked for", "ad: next AdMob interstitial loaded", "level 3 MakeDice");
	}

	[Fact]
	public void MakeDiceStampsEachDieOnceAtATime () {
		string output = Play.Scene (3, stampFour);
		// The refusal of the second quick tap comes before the four stamp swaps.
		Play.InOrder (output, new[] { "btnMachine can't be tapped now" }.Concat (Shows ("dice_model", "dice1", "dice2", "dice3", "dice4")).Concat (new[] { "level 5 DiceDots" }).ToArray ());
	}

	[Fact]
	public void DiceDotsShowsAnAdAndStampsTheDots () {
		string output = Play.Scene (5, stampFour);
		Play.InOrder (output, new[] { "ad: Unity ad asked for" }.Concat (Shows ("dice_doted", "dice1", "dice2", "dice3", "dice4")).Concat (new[] { "level 6 ColorDice" }).ToArray ());
	}

	[Fact]
	public void ColorDiceSpraysOneColourAtATimeAndRepaints () {
		string output = Play.Scene (6, colour);
		Play.InOrder (output, new[] { "btnPink can't be tapped now", "btnRed can't be tapped now" }
			.Concat (Shows ("pinkdice", "dice1", "dice2", "dice3", "dice4")).Concat (Shows ("greendice", "dice1", "dice2", "dice3", "dice4"))
			.Concat (new[] { "level 7 MakeChips" }).ToArray ());
		// Checks that the refused btnRed tap never repainted a die.
		Assert.DoesNotContain ("reddice", output);
	}

	[Fact]
	public void MakeChipsCutsTheFourSheetsInTurn () {
		Play.InOrder (Play.Scene (7, chips), "btnLifter1 can't be tapped now", "rubberSheetRed shows redCutting", "rubberSheetGreen shows greenCutting",
			"rubberSheetBlue shows blueCutting", "rubberSheetYellow shows yellowCutting", "level 8 MakeBuckets");
	}

	[Fact]
	public void MakeBucketsSnapsAWrongDropBackThenRunsPressMachineAndLifter () {
		Play.InOrder (Play.Scene (8, buckets), "plasticMaterial back at (-3.30, 0.00)", "plasticMaterial placed", "btnWheel tappable", "btnMachine tappable",
			"btnLifter tappable", "btnLifter tappable", "btnLifter tappable", "nextButton tappable", "level 9 PaintBucket");
	}

	[Fact]
	public void PaintBucketPaintsEachLargeBucketTheColourPickedForIt () {
		string output = Play.Scene (9, paint);
		Play.InOrder (output, "ad: Unity ad asked for", "bucketSmall1 placed", "pipe can't be tapped now", "btnBlue can't be tapped now", "bucketLarge1 shows redlarge",
			"bucketLarge2 shows yellowlarge", "bucketLarge3 shows greenlarge", "level 10 MakingBoard");
		// Each large bucket must show only the colour picked for it, not the one picked for the
		// bucket before.
		Assert.DoesNotContain ("bucketLarge2 shows redlarge", output);
		Assert.DoesNotContain ("bucketLarge3 shows yellowlarge", output);
	}

	[Fact]
	public void MakingBoardPlacesEveryPieceInTurn () {
		string output = Play.Scene (10, board);
		// "glueMachine back at" leaves out the position, so the check does not depend on where the
		// machine returns to.
		Play.InOrder (output, new[] { "scaleRight can't be tapped now", "cutter placed", "cutter placed", "glueMachine back at",
			"glueMachine placed", "glueMachine placed", "glueMachine placed", "glueMachine placed", "paper placed", "stamp placed" }
			.Concat (placed.Select (item => item + " placed")).Concat (new[] { "level 11 PrintSheet" }).ToArray ());
	}

	[Fact]
	public void PrintSheetPrintsTheColoursInOrder () {
		Play.InOrder (Play.Scene (11, print), "btnGreen can't be tapped now", "sheetRed shows printed_red", "sheetGreen shows printed_green",
			"sheetBlue shows printed_blue", "sheetYellow shows printed_yellow", "level 1 PrintArrow");
	}

	[Fact]
	public void PrintArrowPrintsTheArrowsInOrder () {
		Play.InOrder (Play.Scene (1, print), "btnGreen can't be tapped now", "sheetRed shows red_arrow", "sheetGreen shows green_arrow",
			"sheetBlue shows blue_arrow", "sheetYellow shows yellow_arrow", "level 4 End");
	}

	[Fact]
	public void EndShowsAnAdThenRatesAndGoesHome () {
		Play.InOrder (Play.Scene (4, end), "ad: Chartboost ad asked for", "homeButton can't be tapped now", "homeButton tappable", store, "level 0 MainMenu");
	}

	[Fact]
	public void TheWholeGamePlaysFromTheMenuBackToTheMenu () {
		// These run in the order the scenes load: 0, 2, 3, 5, 6, 7, 8, 9, 10, 11, 1, 4 and back to
		// 0. This is not the order of the build indexes.
		string[][] played = { menu, loading, stampFour, stampFour, colour, chips, buckets, paint, board, print, print, end };
		string output = Play.Scene (0, played.SelectMany (moves => moves));
		Play.InOrder (output, "level 0 MainMenu", "level 2 GameLoading", "level 3 MakeDice", "level 5 DiceDots", "level 6 ColorDice", "level 7 MakeChips",
			"level 8 MakeBuckets", "level 9 PaintBucket", "level 10 MakingBoard", "level 11 PrintSheet", "level 1 PrintArrow",
			"sheetYellow shows yellow_arrow", "level 4 End", "level 0 MainMenu");
	}
}
