namespace KArthurGUI
{
	/// <summary>
	/// An opponent on the board: shows the Text that it is given, the opponent's name and fame
	/// points.
	/// </summary>
	public class OpponentCtrl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label OpponentText;

		public OpponentCtrl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The opponent's name and fame points, as the turn gives them.
		/// </summary>
		public override string Text
		{
			get
			{
				return OpponentText.Text;
			}
			set
			{
				OpponentText.Text = value;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.OpponentText = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// OpponentText
			// 
			this.OpponentText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OpponentText.Name = "OpponentText";
			this.OpponentText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// OpponentCtrl
			// 
			this.Controls.Add(this.OpponentText);
			this.Name = "OpponentCtrl";
			this.Size = new System.Drawing.Size(168, 64);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
