/*
 * Each test drives the whole program through its entry point and then inspects the MainGame
 * window. Start hooks Application.Idle for one call, runs the test's checks inside the message
 * loop, closes the window so Main can return, and then rethrows any captured failure on the test's
 * own thread. Every file path is relative to the working directory, so the save file,
 * Data/Language.xml and Data/Temp/turn.xml all live in the directory that the constructor creates.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using KArthurGUI;
using Library;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Each test starts the program as a user does, through its Main, in a working directory of
	/// its own, and acts on the window once it shows.
	/// </summary>
	public class MainGameTests
	{
		/// <summary>
		/// Each item's id names a control on MainGame, and its texts are shown exactly as written,
		/// so "50 Pts" stays "50 Pts". The Picture item names face.png, which the constructor
		/// writes.
		/// </summary>
		private const string Board = "<KA>"
			+ "<Quest id='questCtrl1' name='Grail' fame='50 Pts'/><Quest id='questCtrl5' name='Dragon' fame='20 Pts'/>"
			+ "<Equerry id='equerryCtrl1' name='Gareth' strength='3'/><Equerry id='equerryCtrl10' name='Lucan' strength='2'/>"
			+ "<Companion id='PlayerCompanionCtrl1' name='Merlin' strength='5'/><Companion id='companionCtrl12' name='Kay' strength='4'/>"
			+ "<Opponent id='opponentCtrl1'>Mordred 80 Pts</Opponent><Opponent id='opponentCtrl3'>Morgan 60 Pts</Opponent>"
			+ "<Fame id='UserFame'>120 Pts</Fame><Picture id='Pic'>face.png</Picture></KA>";

		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own empty directory
		/// named by a new Guid and cannot see another test's files.
		/// </summary>
		public MainGameTests()
		{
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			Directory.SetCurrentDirectory(dir);
			new Bitmap(8, 8).Save("face.png");
		}

		/// <summary>
		/// Runs the program's Main with the save's name, calls whenShown with the window at its
		/// first idle moment, then closes the window where whenShown left it open.
		/// </summary>
		private static void Start(string save, Action<MainGame> whenShown)
		{
			Exception failure = null;
			EventHandler idle = null;
			// The handler removes itself before anything else, so later idle moments, including
			// those while the window closes, never run the checks a second time.
			idle = delegate
			{
				Application.Idle -= idle;
				// This assumes that MainGame is the only open form at the first idle moment.
				MainGame game = (MainGame) Application.OpenForms[0];
				try
				{
					whenShown(game);
				}
				catch (Exception e)
				{
					// An exception thrown here would surface inside Application.Run, so it is kept
					// and rethrown only after Main has returned.
					failure = e;
				}
				// After a Quit click the form is already disposed, and Close must be skipped.
				if (!game.IsDisposed) game.Close();
			};
			Application.Idle += idle;
			// This passes the save's name as the single argument to Main. The call returns only
			// when Application.Run ends, which happens once the idle handler has closed the
			// window.
			typeof(MainGame).Assembly.EntryPoint.Invoke(null, new object[] { new string[] { save } });
			if (failure != null) throw failure;
		}

		private static string Shown(Control game, string name, string label = null)
		{
			// Find searches nested containers too. If no control has the name, indexing [0]
			// throws, so a wrong id fails the test.
			Control ctrl = game.Controls.Find(name, true)[0];
			return (label == null) ? ctrl.Text : ctrl.Controls[label].Text;
		}

		private static MenuItem Menu(MainGame game, int item)
		{
			return game.Menu.MenuItems[0].MenuItems[item];
		}

		private static string[] Texts(MainGame game)
		{
			// The order is the top menu, Save, Quit, the player group and the opponents label,
			// which matches both expected arrays.
			return new string[] { game.Menu.MenuItems[0].Text, Menu(game, 0).Text, Menu(game, 2).Text,
				Shown(game, "PlayerGroup"), Shown(game, "OpponentsLabel") };
		}

		[Fact]
		public void StartOpensTheNamedSaveOrANewGame()
		{
			File.WriteAllText("old.xml", "<KA><Quest id='questCtrl1' name='Grail' fame='50'/></KA>");

			Start("old.xml", game =>
			{
				Assert.Equal("old.xml", game.lastSavedName);
				Assert.Equal("Grail", Shown(game, "questCtrl1", "QuestName"));
			});
			// new.xml does not exist, so Main starts a new game, but lastSavedName still keeps the
			// missing name.
			Start("new.xml", game =>
			{
				Assert.Equal("new.xml", game.lastSavedName);
				Assert.Equal("", Shown(game, "questCtrl1", "QuestName"));
			});
			Assert.Equal("<KA/>", File.ReadAllText("Data/Temp/turn.xml").Trim());
		}

		[Fact]
		public void SaveGameWritesTheTurnToTheLastSavedName()
		{
			File.WriteAllText("game.xml", Board);

			Start("game.xml", game =>
			{
				// Deleting the save and rewriting the turn shows that Save copies the current turn
				// file to lastSavedName rather than the file that was loaded.
				File.Delete("game.xml");
				File.WriteAllText("Data/Temp/turn.xml", "<KA><Fame id='UserFame'>7 Pts</Fame></KA>");
				Menu(game, 0).PerformClick();
				Assert.False(game.IsDisposed);
			});
			Assert.Equal("<KA><Fame id='UserFame'>7 Pts</Fame></KA>", File.ReadAllText("game.xml"));
		}

		[Fact]
		public void QuitSavesThenClosesTheWindow()
		{
			// The flag is read inside the handler because the window is disposed once Quit has
			// run. No game.xml exists, so Quit saves the empty new turn.
			bool closed = false;

			Start("game.xml", game =>
			{
				Menu(game, 2).PerformClick();
				closed = game.IsDisposed;
			});
			Assert.True(closed);
			Assert.Equal("<KA/>", File.ReadAllText("game.xml").Trim());
		}

		[Fact]
		public void TheLanguageFileGivesTheTextsAndTheNames()
		{
			Directory.CreateDirectory("Data");
			File.WriteAllText("Data/Language.xml", "<Language><MainGame><PlayerGroup>Joueur</PlayerGroup>"
				+ "<OpponentsLabel>Adversaires</OpponentsLabel><MainGameMenu><Actions>Actions!</Actions>"
				+ "<SaveGame>Sauver</SaveGame><MenuQuit>Quitter</MenuQuit></MainGameMenu></MainGame>"
				+ "<Names><Name id='Grail'>Graal</Name></Names></Language>");
			File.WriteAllText("game.xml", Board);

			Start("game.xml", game =>
			{
				Assert.Equal(new string[] { "Actions!", "Sauver", "Quitter", "Joueur", "Adversaires" }, Texts(game));
				// Grail has a Name entry and becomes Graal, while Dragon has none and falls back
				// to its own name.
				Assert.Equal("Graal", Shown(game, "questCtrl1", "QuestName"));
				Assert.Equal("Dragon", Shown(game, "questCtrl5", "QuestName"));
			});
		}

		[Fact]
		public void WithoutALanguageFileTheDesignerTextsStayAndTheBoardFills()
		{
			File.WriteAllText("game.xml", Board);

			Start("game.xml", game =>
			{
				Assert.Equal(new string[] { "Actions", "&Save Game", "&Quit", "Player", "Opponents" }, Texts(game));
				Assert.Equal("Grail", Shown(game, "questCtrl1", "QuestName"));
			});
		}

		[Fact]
		public void TheTurnFillsTheBoard()
		{
			File.WriteAllText("game.xml", Board);

			Start("game.xml", game =>
			{
				Assert.Equal("Grail", Shown(game, "questCtrl1", "QuestName"));
				Assert.Equal("50 Pts", Shown(game, "questCtrl1", "QuestFame"));
				Assert.Equal("Dragon", Shown(game, "questCtrl5", "QuestName"));
				Assert.Equal("Gareth", Shown(game, "equerryCtrl1", "EquerryName"));
				Assert.Equal("3", Shown(game, "equerryCtrl1", "EquerryStrength"));
				Assert.Equal("Lucan", Shown(game, "equerryCtrl10", "EquerryName"));
				Assert.Equal("Merlin", Shown(game, "PlayerCompanionCtrl1", "CompanionName"));
				Assert.Equal("5", Shown(game, "PlayerCompanionCtrl1", "CompanionStrength"));
				Assert.Equal("Kay", Shown(game, "companionCtrl12", "CompanionName"));
				Assert.Equal("Mordred 80 Pts", Shown(game, "opponentCtrl1"));
				Assert.Equal("Morgan 60 Pts", Shown(game, "opponentCtrl3"));
				Assert.Equal("120 Pts", Shown(game, "UserFame"));
				Assert.NotNull(((PictureBox) game.Controls.Find("Pic", true)[0]).Image);
			});
		}

		[Fact]
		public void ItemsWithoutAKnownIdArePassedOver()
		{
			// The first Quest has no id and the Companion's id names no control, so only
			// questCtrl2 gets a text.
			File.WriteAllText("game.xml", "<KA><Quest name='Lost' fame='1'/><Companion id='nobody' name='Lost' strength='1'/>"
				+ "<Quest id='questCtrl2' name='Grail' fame='50'/></KA>");

			Start("game.xml", game =>
			{
				Assert.Equal("", Shown(game, "questCtrl1", "QuestName"));
				Assert.Equal("Grail", Shown(game, "questCtrl2", "QuestName"));
			});
		}

		[Fact]
		public void TheEngineAnswersItfcsCalls()
		{
			byte[] ans = new byte[64];

			Assert.Equal(0, Itfc.Initialize());
			Assert.Equal(0, Itfc.Setup());
			Assert.NotEqual(0, Itfc.LoadGame("missing.xml"));
			// GetSetting returns -1 while the setting is unset, and afterwards it returns 6, the
			// length of "Knight", with those ASCII bytes written into ans.
			Assert.Equal(-1, Itfc.GetSetting("Game", "Level", ans));
			Assert.Equal(0, Itfc.SetSetting("Game", "Level", "Knight"));
			Assert.Equal(6, Itfc.GetSetting("Game", "Level", ans));
			Assert.Equal("Knight", System.Text.Encoding.ASCII.GetString(ans, 0, 6));
			Assert.Equal(0, Itfc.NewGame());
			Assert.Equal(0, Itfc.ProcessTurn("Quest"));
			Assert.NotEqual(0, Itfc.ProcessTurn(""));
		}
	}
}
