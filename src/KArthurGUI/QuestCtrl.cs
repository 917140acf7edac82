namespace KArthurGUI
{
	/// <summary>
	/// A quest on the board: its name and the fame points that it is worth.
	/// </summary>
	public class QuestCtrl : System.Windows.Forms.UserControl
	{
		internal System.Windows.Forms.Label QuestName;
		internal System.Windows.Forms.Label QuestFame;

		public QuestCtrl()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.QuestName = new System.Windows.Forms.Label();
			this.QuestFame = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// QuestName
			// 
			this.QuestName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.QuestName.Name = "QuestName";
			this.QuestName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// QuestFame
			// 
			this.QuestFame.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.QuestFame.Name = "QuestFame";
			this.QuestFame.Size = new System.Drawing.Size(184, 32);
			this.QuestFame.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// QuestCtrl
			// 
			this.Controls.Add(this.QuestName);
			this.Controls.Add(this.QuestFame);
			this.Name = "QuestCtrl";
			this.Size = new System.Drawing.Size(184, 80);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
