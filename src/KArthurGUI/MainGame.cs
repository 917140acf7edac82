/*
 * A fixed-size game window that lays out quest, companion, opponent and equerry controls, and on
 * load translates its menu and then fills those controls from a turn file. Loading runs in a set
 * order: the language data is set up and the menu texts are replaced, then DisplayDialog reads
 * Data/Temp/turn.xml. ProcessTurn walks the elements under its KA root and matches each element's
 * id to a control's Name through the recursive GetControl search. The matched control is handed to
 * LibXml.ProcessTurn. Both Save and Quit pass lastSavedName to the native SaveGame call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Library;
using System.Xml;

namespace KArthurGUI
{
	public class MainGame : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created in the constructor but only set up in OnLoad; every LibXml.ProcessTurn call
		/// receives it for translating turn content.
		/// </summary>
		private Library.LanguageXml lang;
		private System.Windows.Forms.MainMenu MainGameMenu;
		private System.Windows.Forms.MenuItem Actions;
		private System.Windows.Forms.MenuItem SaveGame;
		private System.Windows.Forms.MenuItem MenuQuit;
		private System.Windows.Forms.MenuItem menuItem2;
		private EquerryCtrl equerryCtrl1;
		private EquerryCtrl equerryCtrl2;
		private GroupBox PlayerGroup;
		private EquerryCtrl equerryCtrl9;
		private CompanionCtrl PlayerCompanionCtrl1;
		private CompanionCtrl PlayerCompanionCtrl2;
		private CompanionCtrl PlayerCompanionCtrl3;
		private CompanionCtrl PlayerCompanionCtrl4;
		private CompanionCtrl PlayerCompanionCtrl5;
		private CompanionCtrl companionCtrl7;
		private CompanionCtrl companionCtrl8;
		private CompanionCtrl companionCtrl9;
		private CompanionCtrl companionCtrl10;
		private CompanionCtrl companionCtrl11;
		private CompanionCtrl companionCtrl12;
		private CompanionCtrl companionCtrl4;
		private CompanionCtrl companionCtrl5;
		private CompanionCtrl companionCtrl6;
		private CompanionCtrl companionCtrl3;
		private CompanionCtrl companionCtrl2;
		private CompanionCtrl companionCtrl1;
		private EquerryCtrl equerryCtrl10;
		private OpponentCtrl opponentCtrl1;
		private OpponentCtrl opponentCtrl2;
		private OpponentCtrl opponentCtrl3;
        private QuestCtrl questCtrl5;
        private QuestCtrl questCtrl3;
        private QuestCtrl questCtrl4;
        private QuestCtrl questCtrl2;
        private QuestCtrl questCtrl1;
        private Label UserFame;
        private PictureBox Pic;
        private GroupBox OpponentsLabel;
        private EquerryCtrl equerryCtrl4;
        private EquerryCtrl equerryCtrl3;
        private EquerryCtrl equerryCtrl8;
        private EquerryCtrl equerryCtrl7;
        private EquerryCtrl equerryCtrl6;
        private EquerryCtrl equerryCtrl5;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Nothing in this class assigns it, so whoever opens the form must set it before Save or
		/// Quit runs.
		/// </summary>
		public string lastSavedName;

		public MainGame()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			lang = new LanguageXml();
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainGame));
            this.MainGameMenu = new System.Windows.Forms.MainMenu(this.components);
            this.Actions = new System.Windows.Forms.MenuItem();
            this.SaveGame = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.MenuQuit = new System.Windows.Forms.MenuItem();
            this.PlayerGroup = new System.Windows.Forms.GroupBox();
            this.Pic = new System.Windows.Forms.PictureBox();
            this.UserFame = new System.Windows.Forms.Label();
            this.equerryCtrl10 = new KArthurGUI.EquerryCtrl();
            this.PlayerCompanionCtrl5 = new KArthurGUI.CompanionCtrl();
            this.PlayerCompanionCtrl4 = new KArthurGUI.CompanionCtrl();
            this.PlayerCompanionCtrl3 = new KArthurGUI.CompanionCtrl();
            this.PlayerCompanionCtrl2 = new KArthurGUI.CompanionCtrl();
            this.PlayerCompanionCtrl1 = new KArthurGUI.CompanionCtrl();
            this.equerryCtrl9 = new KArthurGUI.EquerryCtrl();
            this.equerryCtrl1 = new KArthurGUI.EquerryCtrl();
            this.equerryCtrl2 = new KArthurGUI.EquerryCtrl();
            this.equerryCtrl3 = new KArthurGUI.EquerryCtrl();
            this.equerryCtrl4 = new KArthurGUI.EquerryCtrl();
            this.equerryCtrl5 = new KArthurGUI.EquerryCtrl();
            this.equerryCtrl6 = new KArthurGUI.EquerryCtrl();
            this.equerryCtrl7 = new KArthurGUI.EquerryCtrl();
            this.equerryCtrl8 = new KArthurGUI.EquerryCtrl();
            this.questCtrl5 = new KArthurGUI.QuestCtrl();
            this.questCtrl3 = new KArthurGUI.QuestCtrl();
            this.questCtrl4 = new KArthurGUI.QuestCtrl();
            this.questCtrl2 = new KArthurGUI.QuestCtrl();
            this.questCtrl1 = new KArthurGUI.QuestCtrl();
            this.OpponentsLabel = new System.Windows.Forms.GroupBox();
            this.opponentCtrl3 = new KArthurGUI.OpponentCtrl();
            this.opponentCtrl1 = new KArthurGUI.OpponentCtrl();
            this.opponentCtrl2 = new KArthurGUI.OpponentCtrl();
            this.companionCtrl7 = new KArthurGUI.CompanionCtrl();
            this.companionCtrl8 = new KArthurGUI.CompanionCtrl();
            this.companionCtrl9 = new KArthurGUI.CompanionCtrl();
            this.companionCtrl10 = new KArthurGUI.CompanionCtrl();
            this.companionCtrl11 = new KArthurGUI.CompanionCtrl();
            this.companionCtrl12 = new KArthurGUI.CompanionCtrl();
            this.companionCtrl4 = new KArthurGUI.CompanionCtrl();
            this.companionCtrl5 = new KArthurGUI.CompanionCtrl();
            this.companionCtrl6 = new KArthurGUI.CompanionCtrl();
            this.companionCtrl3 = new KArthurGUI.CompanionCtrl();
            this.companionCtrl2 = new KArthurGUI.CompanionCtrl();
            this.companionCtrl1 = new KArthurGUI.CompanionCtrl();
            this.PlayerGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic)).BeginInit();
            this.OpponentsLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGameMenu
            // 
            this.MainGameMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.Actions});
            // 
            // Actions
            // 
            this.Actions.Index = 0;
            this.Actions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.SaveGame,
            this.menuItem2,
            this.MenuQuit});
            this.Actions.Text = "Actions";
            // 
            // SaveGame
            // 
            this.SaveGame.Index = 0;
            this.SaveGame.Shortcut = System.Windows.Forms.Shortcut.F2;
            this.SaveGame.Text = "&Save Game";
            this.SaveGame.Click += new System.EventHandler(this.OnSaveGame);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "-";
            // 
            // MenuQuit
            // 
            this.MenuQuit.Index = 2;
            this.MenuQuit.Shortcut = System.Windows.Forms.Shortcut.F3;
            this.MenuQuit.Text = "&Quit";
            this.MenuQuit.Click += new System.EventHandler(this.OnQuit);
            // 
            // PlayerGroup
            // 
            this.PlayerGroup.Controls.Add(this.Pic);
            this.PlayerGroup.Controls.Add(this.UserFame);
            this.PlayerGroup.Controls.Add(this.equerryCtrl10);
            this.PlayerGroup.Controls.Add(this.PlayerCompanionCtrl5);
            this.PlayerGroup.Controls.Add(this.PlayerCompanionCtrl4);
            this.PlayerGroup.Controls.Add(this.PlayerCompanionCtrl3);
            this.PlayerGroup.Controls.Add(this.PlayerCompanionCtrl2);
            this.PlayerGroup.Controls.Add(this.PlayerCompanionCtrl1);
            this.PlayerGroup.Controls.Add(this.equerryCtrl9);
            this.PlayerGroup.Controls.Add(this.equerryCtrl1);
            this.PlayerGroup.Controls.Add(this.equerryCtrl2);
            this.PlayerGroup.Controls.Add(this.equerryCtrl3);
            this.PlayerGroup.Controls.Add(this.equerryCtrl4);
            this.PlayerGroup.Controls.Add(this.equerryCtrl5);
            this.PlayerGroup.Controls.Add(this.equerryCtrl6);
            this.PlayerGroup.Controls.Add(this.equerryCtrl7);
            this.PlayerGroup.Controls.Add(this.equerryCtrl8);
            this.PlayerGroup.Location = new System.Drawing.Point(8, 376);
            this.PlayerGroup.Name = "PlayerGroup";
            this.PlayerGroup.Size = new System.Drawing.Size(984, 250);
            this.PlayerGroup.TabIndex = 13;
            this.PlayerGroup.TabStop = false;
            this.PlayerGroup.Text = "Player";
            // 
            // Pic
            // 
            this.Pic.Location = new System.Drawing.Point(16, 40);
            this.Pic.Name = "Pic";
            this.Pic.Size = new System.Drawing.Size(80, 64);
            this.Pic.TabIndex = 22;
            this.Pic.TabStop = false;
            // 
            // UserFame
            // 
            this.UserFame.Location = new System.Drawing.Point(16, 104);
            this.UserFame.Name = "UserFame";
            this.UserFame.Size = new System.Drawing.Size(88, 48);
            this.UserFame.TabIndex = 21;
            this.UserFame.Text = "XXX Pts";
            this.UserFame.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // equerryCtrl10
            // 
            this.equerryCtrl10.Location = new System.Drawing.Point(896, 40);
            this.equerryCtrl10.Name = "equerryCtrl10";
            this.equerryCtrl10.Size = new System.Drawing.Size(80, 112);
            this.equerryCtrl10.TabIndex = 20;
            // 
            // PlayerCompanionCtrl5
            // 
            this.PlayerCompanionCtrl5.Location = new System.Drawing.Point(784, 160);
            this.PlayerCompanionCtrl5.Name = "PlayerCompanionCtrl5";
            this.PlayerCompanionCtrl5.Size = new System.Drawing.Size(192, 80);
            this.PlayerCompanionCtrl5.TabIndex = 19;
            // 
            // PlayerCompanionCtrl4
            // 
            this.PlayerCompanionCtrl4.Location = new System.Drawing.Point(592, 160);
            this.PlayerCompanionCtrl4.Name = "PlayerCompanionCtrl4";
            this.PlayerCompanionCtrl4.Size = new System.Drawing.Size(192, 80);
            this.PlayerCompanionCtrl4.TabIndex = 18;
            // 
            // PlayerCompanionCtrl3
            // 
            this.PlayerCompanionCtrl3.Location = new System.Drawing.Point(400, 160);
            this.PlayerCompanionCtrl3.Name = "PlayerCompanionCtrl3";
            this.PlayerCompanionCtrl3.Size = new System.Drawing.Size(192, 80);
            this.PlayerCompanionCtrl3.TabIndex = 17;
            // 
            // PlayerCompanionCtrl2
            // 
            this.PlayerCompanionCtrl2.Location = new System.Drawing.Point(208, 160);
            this.PlayerCompanionCtrl2.Name = "PlayerCompanionCtrl2";
            this.PlayerCompanionCtrl2.Size = new System.Drawing.Size(192, 80);
            this.PlayerCompanionCtrl2.TabIndex = 16;
            // 
            // PlayerCompanionCtrl1
            // 
            this.PlayerCompanionCtrl1.Location = new System.Drawing.Point(16, 160);
            this.PlayerCompanionCtrl1.Name = "PlayerCompanionCtrl1";
            this.PlayerCompanionCtrl1.Size = new System.Drawing.Size(192, 80);
            this.PlayerCompanionCtrl1.TabIndex = 15;
            // 
            // equerryCtrl9
            // 
            this.equerryCtrl9.Location = new System.Drawing.Point(808, 40);
            this.equerryCtrl9.Name = "equerryCtrl9";
            this.equerryCtrl9.Size = new System.Drawing.Size(80, 112);
            this.equerryCtrl9.TabIndex = 13;
            // 
            // equerryCtrl1
            // 
            this.equerryCtrl1.Location = new System.Drawing.Point(104, 40);
            this.equerryCtrl1.Name = "equerryCtrl1";
            this.equerryCtrl1.Size = new System.Drawing.Size(80, 112);
            this.equerryCtrl1.TabIndex = 5;
            // 
            // equerryCtrl2
            // 
            this.equerryCtrl2.Location = new System.Drawing.Point(192, 40);
            this.equerryCtrl2.Name = "equerryCtrl2";
            this.equerryCtrl2.Size = new System.Drawing.Size(80, 112);
            this.equerryCtrl2.TabIndex = 6;
            // 
            // equerryCtrl3
            // 
            this.equerryCtrl3.Location = new System.Drawing.Point(280, 40);
            this.equerryCtrl3.Name = "equerryCtrl3";
            this.equerryCtrl3.Size = new System.Drawing.Size(80, 112);
            this.equerryCtrl3.TabIndex = 7;
            // 
            // equerryCtrl4
            // 
            this.equerryCtrl4.Location = new System.Drawing.Point(368, 40);
            this.equerryCtrl4.Name = "equerryCtrl4";
            this.equerryCtrl4.Size = new System.Drawing.Size(80, 112);
            this.equerryCtrl4.TabIndex = 8;
            // 
            // equerryCtrl5
            // 
            this.equerryCtrl5.Location = new System.Drawing.Point(456, 40);
            this.equerryCtrl5.Name = "equerryCtrl5";
            this.equerryCtrl5.Size = new System.Drawing.Size(80, 112);
            this.equerryCtrl5.TabIndex = 9;
            // 
            // equerryCtrl6
            // 
            this.equerryCtrl6.Location = new System.Drawing.Point(544, 40);
            this.equerryCtrl6.Name = "equerryCtrl6";
            this.equerryCtrl6.Size = new System.Drawing.Size(80, 112);
            this.equerryCtrl6.TabIndex = 10;
            // 
            // equerryCtrl7
            // 
            this.equerryCtrl7.Location = new System.Drawing.Point(632, 40);
            this.equerryCtrl7.Name = "equerryCtrl7";
            this.equerryCtrl7.Size = new System.Drawing.Size(80, 112);
            this.equerryCtrl7.TabIndex = 11;
            // 
            // equerryCtrl8
            // 
            this.equerryCtrl8.Location = new System.Drawing.Point(720, 40);
            this.equerryCtrl8.Name = "equerryCtrl8";
            this.equerryCtrl8.Size = new System.Drawing.Size(80, 112);
            this.equerryCtrl8.TabIndex = 12;
            // 
            // questCtrl5
            // 
            this.questCtrl5.BackColor = System.Drawing.Color.Brown;
            this.questCtrl5.Font = new System.Drawing.Font("Alba", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questCtrl5.ForeColor = System.Drawing.Color.Gold;
            this.questCtrl5.Location = new System.Drawing.Point(808, 8);
            this.questCtrl5.Name = "questCtrl5";
            this.questCtrl5.Size = new System.Drawing.Size(184, 80);
            this.questCtrl5.TabIndex = 44;
            // 
            // questCtrl3
            // 
            this.questCtrl3.BackColor = System.Drawing.Color.Brown;
            this.questCtrl3.Font = new System.Drawing.Font("Alba", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questCtrl3.ForeColor = System.Drawing.Color.Gold;
            this.questCtrl3.Location = new System.Drawing.Point(608, 8);
            this.questCtrl3.Name = "questCtrl3";
            this.questCtrl3.Size = new System.Drawing.Size(184, 80);
            this.questCtrl3.TabIndex = 43;
            // 
            // questCtrl4
            // 
            this.questCtrl4.BackColor = System.Drawing.Color.Brown;
            this.questCtrl4.Font = new System.Drawing.Font("Alba", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questCtrl4.ForeColor = System.Drawing.Color.Gold;
            this.questCtrl4.Location = new System.Drawing.Point(408, 8);
            this.questCtrl4.Name = "questCtrl4";
            this.questCtrl4.Size = new System.Drawing.Size(184, 80);
            this.questCtrl4.TabIndex = 42;
            // 
            // questCtrl2
            // 
            this.questCtrl2.BackColor = System.Drawing.Color.Brown;
            this.questCtrl2.Font = new System.Drawing.Font("Alba", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questCtrl2.ForeColor = System.Drawing.Color.Gold;
            this.questCtrl2.Location = new System.Drawing.Point(208, 8);
            this.questCtrl2.Name = "questCtrl2";
            this.questCtrl2.Size = new System.Drawing.Size(184, 80);
            this.questCtrl2.TabIndex = 41;
            // 
            // questCtrl1
            // 
            this.questCtrl1.BackColor = System.Drawing.Color.Brown;
            this.questCtrl1.Font = new System.Drawing.Font("Alba", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.questCtrl1.ForeColor = System.Drawing.Color.Gold;
            this.questCtrl1.Location = new System.Drawing.Point(8, 8);
            this.questCtrl1.Name = "questCtrl1";
            this.questCtrl1.Size = new System.Drawing.Size(184, 80);
            this.questCtrl1.TabIndex = 40;
            // 
            // OpponentsLabel
            // 
            this.OpponentsLabel.Controls.Add(this.opponentCtrl3);
            this.OpponentsLabel.Controls.Add(this.opponentCtrl1);
            this.OpponentsLabel.Controls.Add(this.opponentCtrl2);
            this.OpponentsLabel.Location = new System.Drawing.Point(808, 104);
            this.OpponentsLabel.Name = "OpponentsLabel";
            this.OpponentsLabel.Size = new System.Drawing.Size(184, 256);
            this.OpponentsLabel.TabIndex = 39;
            this.OpponentsLabel.TabStop = false;
            this.OpponentsLabel.Text = "Opponents";
            // 
            // opponentCtrl3
            // 
            this.opponentCtrl3.Font = new System.Drawing.Font("Alba", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.opponentCtrl3.Location = new System.Drawing.Point(8, 184);
            this.opponentCtrl3.Name = "opponentCtrl3";
            this.opponentCtrl3.Size = new System.Drawing.Size(168, 64);
            this.opponentCtrl3.TabIndex = 41;
            // 
            // opponentCtrl1
            // 
            this.opponentCtrl1.Font = new System.Drawing.Font("Alba", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.opponentCtrl1.Location = new System.Drawing.Point(8, 40);
            this.opponentCtrl1.Name = "opponentCtrl1";
            this.opponentCtrl1.Size = new System.Drawing.Size(168, 64);
            this.opponentCtrl1.TabIndex = 0;
            // 
            // opponentCtrl2
            // 
            this.opponentCtrl2.Font = new System.Drawing.Font("Alba", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.opponentCtrl2.Location = new System.Drawing.Point(8, 112);
            this.opponentCtrl2.Name = "opponentCtrl2";
            this.opponentCtrl2.Size = new System.Drawing.Size(168, 64);
            this.opponentCtrl2.TabIndex = 40;
            // 
            // companionCtrl7
            // 
            this.companionCtrl7.Location = new System.Drawing.Point(408, 192);
            this.companionCtrl7.Name = "companionCtrl7";
            this.companionCtrl7.Size = new System.Drawing.Size(192, 80);
            this.companionCtrl7.TabIndex = 38;
            // 
            // companionCtrl8
            // 
            this.companionCtrl8.Location = new System.Drawing.Point(608, 192);
            this.companionCtrl8.Name = "companionCtrl8";
            this.companionCtrl8.Size = new System.Drawing.Size(192, 80);
            this.companionCtrl8.TabIndex = 37;
            // 
            // companionCtrl9
            // 
            this.companionCtrl9.Location = new System.Drawing.Point(8, 280);
            this.companionCtrl9.Name = "companionCtrl9";
            this.companionCtrl9.Size = new System.Drawing.Size(192, 80);
            this.companionCtrl9.TabIndex = 36;
            // 
            // companionCtrl10
            // 
            this.companionCtrl10.Location = new System.Drawing.Point(208, 280);
            this.companionCtrl10.Name = "companionCtrl10";
            this.companionCtrl10.Size = new System.Drawing.Size(192, 80);
            this.companionCtrl10.TabIndex = 35;
            // 
            // companionCtrl11
            // 
            this.companionCtrl11.Location = new System.Drawing.Point(408, 280);
            this.companionCtrl11.Name = "companionCtrl11";
            this.companionCtrl11.Size = new System.Drawing.Size(192, 80);
            this.companionCtrl11.TabIndex = 34;
            // 
            // companionCtrl12
            // 
            this.companionCtrl12.Location = new System.Drawing.Point(608, 280);
            this.companionCtrl12.Name = "companionCtrl12";
            this.companionCtrl12.Size = new System.Drawing.Size(192, 80);
            this.companionCtrl12.TabIndex = 33;
            // 
            // companionCtrl4
            // 
            this.companionCtrl4.Location = new System.Drawing.Point(608, 104);
            this.companionCtrl4.Name = "companionCtrl4";
            this.companionCtrl4.Size = new System.Drawing.Size(192, 80);
            this.companionCtrl4.TabIndex = 32;
            // 
            // companionCtrl5
            // 
            this.companionCtrl5.Location = new System.Drawing.Point(8, 192);
            this.companionCtrl5.Name = "companionCtrl5";
            this.companionCtrl5.Size = new System.Drawing.Size(192, 80);
            this.companionCtrl5.TabIndex = 31;
            // 
            // companionCtrl6
            // 
            this.companionCtrl6.Location = new System.Drawing.Point(208, 192);
            this.companionCtrl6.Name = "companionCtrl6";
            this.companionCtrl6.Size = new System.Drawing.Size(192, 80);
            this.companionCtrl6.TabIndex = 30;
            // 
            // companionCtrl3
            // 
            this.companionCtrl3.Location = new System.Drawing.Point(408, 104);
            this.companionCtrl3.Name = "companionCtrl3";
            this.companionCtrl3.Size = new System.Drawing.Size(192, 80);
            this.companionCtrl3.TabIndex = 29;
            // 
            // companionCtrl2
            // 
            this.companionCtrl2.Location = new System.Drawing.Point(208, 104);
            this.companionCtrl2.Name = "companionCtrl2";
            this.companionCtrl2.Size = new System.Drawing.Size(192, 80);
            this.companionCtrl2.TabIndex = 28;
            // 
            // companionCtrl1
            // 
            this.companionCtrl1.Location = new System.Drawing.Point(8, 104);
            this.companionCtrl1.Name = "companionCtrl1";
            this.companionCtrl1.Size = new System.Drawing.Size(192, 80);
            this.companionCtrl1.TabIndex = 27;
            // 
            // MainGame
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(10, 35);
            this.BackColor = System.Drawing.Color.Brown;
            this.ClientSize = new System.Drawing.Size(1010, 631);
            this.Controls.Add(this.questCtrl5);
            this.Controls.Add(this.questCtrl3);
            this.Controls.Add(this.questCtrl4);
            this.Controls.Add(this.questCtrl2);
            this.Controls.Add(this.questCtrl1);
            this.Controls.Add(this.OpponentsLabel);
            this.Controls.Add(this.companionCtrl7);
            this.Controls.Add(this.companionCtrl8);
            this.Controls.Add(this.companionCtrl9);
            this.Controls.Add(this.companionCtrl10);
            this.Controls.Add(this.companionCtrl11);
            this.Controls.Add(this.companionCtrl12);
            this.Controls.Add(this.companionCtrl4);
            this.Controls.Add(this.companionCtrl5);
            this.Controls.Add(this.companionCtrl6);
            this.Controls.Add(this.companionCtrl3);
            this.Controls.Add(this.companionCtrl2);
            this.Controls.Add(this.companionCtrl1);
            this.Controls.Add(this.PlayerGroup);
            this.Font = new System.Drawing.Font("Alba", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Gold;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.MainGameMenu;
            this.Name = "MainGame";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Main Game";
            this.Load += new System.EventHandler(this.OnLoad);
            this.PlayerGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic)).EndInit();
            this.OpponentsLabel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void OnSaveGame(object sender, System.EventArgs e)
		{
			Itfc.SaveGame(lastSavedName);
		}

		private void OnQuit(object sender, System.EventArgs e)
		{
			// Quitting always saves under lastSavedName first, then closes the form.
			Itfc.SaveGame(lastSavedName);
			Close();
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
			// Setup must run before Translate; a null result from Translate leaves the designer
			// texts in place.
			lang.Setup();
			XmlNode node = lang.Translate(this);

			try
			{
				if (node != null)
				{
					// A missing element makes the indexer return null, and the following InnerText
					// throws. For example, a missing SaveGame entry leaves Actions translated but
					// SaveGame and MenuQuit still in English.
					node = node["MainGameMenu"];
					Actions.Text = node["Actions"].InnerText;
					SaveGame.Text = node["SaveGame"].InnerText;
					MenuQuit.Text = node["MenuQuit"].InnerText;
				}
			}
			catch (Exception exp)
			{
				Console.WriteLine("{0} XML contains wrong menu items: ", exp);
			}

			// Runs even when menu translation failed.
			DisplayDialog();
		}

		/// <summary>
		/// Depth-first search by Name that checks each child before descending into it, so
		/// equerryCtrl1 is found inside PlayerGroup. It returns the first match in Controls order,
		/// or null.
		/// </summary>
		private Control GetControl(string name, Control ctrl)
		{
			Control ret;

			foreach (Control t in ctrl.Controls)
			{
				if (t.Name == name)
				{
					return t;
				}
				else
				{
					if (t.Controls.Count > 0)
					{	
						ret = GetControl(name, t);
						if (ret != null)
						{
							return ret;
						}
					}
				}
			}
			return null;
		}

		private void ProcessTurn(XmlNode itm)
		{
			if (itm != null)
			{
				// Strips CR, tab, LF and space, so an id written as " questCtrl1\n" still matches
				// the control named questCtrl1.
				char[] trimChars = "\r\t\n ".ToCharArray();
			
				for ( ; itm != null; itm = itm.NextSibling)
				{
					// Nodes without an id, including text and comment nodes with no attributes
					// collection, are skipped.
					XmlAttribute attr = (itm.Attributes != null) ? itm.Attributes["id"] : null;
					if (attr != null)
					{
						string id = attr.FirstChild.Value.Trim(trimChars);

						// The explicit casts require the control named by id to be of the
						// element's type. Any other element name goes to the overload taking a
						// plain Control.
						switch (itm.Name)
						{
							case "Quest":
								QuestCtrl qCtrl = ((QuestCtrl) GetControl(id, this));
								if (qCtrl != null) LibXml.ProcessTurn(itm, qCtrl, lang);
								break;
							case "Equerry":
								EquerryCtrl eCtrl = ((EquerryCtrl) GetControl(id, this));
								if (eCtrl != null) LibXml.ProcessTurn(itm, eCtrl, lang);
								break;
							case "Companion":
								CompanionCtrl cCtrl = ((CompanionCtrl) GetControl(id, this));
								if (cCtrl != null) LibXml.ProcessTurn(itm, cCtrl, lang);
								break;
							default:
								Control ctrl = GetControl(id, this);
								if (ctrl != null) LibXml.ProcessTurn(itm, ctrl, lang);
								break;
						}
					}
				}
			}
		}

		private void DisplayDialog()
		{
			try
			{
				XmlDataDocument turn = new XmlDataDocument();
				// Setting the resolver to null stops the document from fetching external DTDs or
				// entities.
				turn.XmlResolver = null;
				// The path is relative to the working directory.
				turn.Load(@"Data/Temp/turn.xml");
				XmlNode kaNode = turn["KA"];

				if (kaNode != null)
				{
					// Only children of a root element named KA are processed; any other root is
					// ignored without a message.
					ProcessTurn(kaNode.FirstChild);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine ("{0} Exception caught.", e);
				// Any load or processing failure is logged and shown, and the form stays open.
				MessageBox.Show(e.Message);
			}
		}
	}
	
}
