namespace KArthurGUI
{
	/// <summary>
	/// A companion on the board: its name beside its strength.
	/// </summary>
	public class CompanionCtrl : System.Windows.Forms.UserControl
	{
		internal System.Windows.Forms.Label CompanionName;
		internal System.Windows.Forms.Label CompanionStrength;

		public CompanionCtrl()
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
			this.CompanionName = new System.Windows.Forms.Label();
			this.CompanionStrength = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// CompanionName
			// 
			this.CompanionName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CompanionName.Name = "CompanionName";
			this.CompanionName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CompanionStrength
			// 
			this.CompanionStrength.Dock = System.Windows.Forms.DockStyle.Right;
			this.CompanionStrength.Name = "CompanionStrength";
			this.CompanionStrength.Size = new System.Drawing.Size(48, 80);
			this.CompanionStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CompanionCtrl
			// 
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.CompanionName);
			this.Controls.Add(this.CompanionStrength);
			this.Name = "CompanionCtrl";
			this.Size = new System.Drawing.Size(192, 80);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
