namespace KArthurGUI
{
	/// <summary>
	/// An equerry on the board: its name above its strength.
	/// </summary>
	public class EquerryCtrl : System.Windows.Forms.UserControl
	{
		internal System.Windows.Forms.Label EquerryName;
		internal System.Windows.Forms.Label EquerryStrength;

		public EquerryCtrl()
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
			this.EquerryName = new System.Windows.Forms.Label();
			this.EquerryStrength = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// EquerryName
			// 
			this.EquerryName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EquerryName.Name = "EquerryName";
			this.EquerryName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// EquerryStrength
			// 
			this.EquerryStrength.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.EquerryStrength.Name = "EquerryStrength";
			this.EquerryStrength.Size = new System.Drawing.Size(80, 32);
			this.EquerryStrength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// EquerryCtrl
			// 
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.EquerryName);
			this.Controls.Add(this.EquerryStrength);
			this.Name = "EquerryCtrl";
			this.Size = new System.Drawing.Size(80, 112);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
