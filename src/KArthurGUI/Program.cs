using System;
using System.IO;
using System.Windows.Forms;
using Library;

namespace KArthurGUI
{
	/// <summary>
	/// The start: starts the engine, opens the saved game named by the one argument (Data/game.xml
	/// without one), or a new game where that file is missing, and shows it in MainGame.
	/// </summary>
	public class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			string name = (args.Length > 0) ? args[0] : @"Data/game.xml";

			Itfc.Initialize();
			if (File.Exists(name))
			{
				Itfc.LoadGame(name);
			}
			else
			{
				Itfc.NewGame();
			}

			MainGame game = new MainGame();
			game.lastSavedName = name;
			Application.Run(game);
		}
	}
}
