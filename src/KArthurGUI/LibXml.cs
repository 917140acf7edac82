using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Library;

namespace KArthurGUI
{
	/// <summary>
	/// Shows an item of the turn, a child of &lt;KA&gt; in Data/Temp/turn.xml, in the control that its
	/// id names. Names pass through the language file.
	/// </summary>
	public class LibXml
	{
		/// <summary>
		/// &lt;Quest id="..." name="..." fame="..."/&gt;
		/// </summary>
		public static void ProcessTurn(XmlNode itm, QuestCtrl ctrl, LanguageXml lang)
		{
			ctrl.QuestName.Text = lang.Translate(Value(itm, "name"));
			ctrl.QuestFame.Text = Value(itm, "fame");
		}

		/// <summary>
		/// &lt;Equerry id="..." name="..." strength="..."/&gt;
		/// </summary>
		public static void ProcessTurn(XmlNode itm, EquerryCtrl ctrl, LanguageXml lang)
		{
			ctrl.EquerryName.Text = lang.Translate(Value(itm, "name"));
			ctrl.EquerryStrength.Text = Value(itm, "strength");
		}

		/// <summary>
		/// &lt;Companion id="..." name="..." strength="..."/&gt;
		/// </summary>
		public static void ProcessTurn(XmlNode itm, CompanionCtrl ctrl, LanguageXml lang)
		{
			ctrl.CompanionName.Text = lang.Translate(Value(itm, "name"));
			ctrl.CompanionStrength.Text = Value(itm, "strength");
		}

		/// <summary>
		/// Any other item: a PictureBox shows the picture file that the item holds, any other
		/// control takes the item's text as its Text.
		/// </summary>
		public static void ProcessTurn(XmlNode itm, Control ctrl, LanguageXml lang)
		{
			PictureBox pic = ctrl as PictureBox;

			if (pic != null)
			{
				pic.Image = Image.FromFile(itm.InnerText.Trim());
			}
			else
			{
				ctrl.Text = lang.Translate(itm.InnerText);
			}
		}

		private static string Value(XmlNode itm, string name)
		{
			XmlAttribute attr = itm.Attributes[name];
			return (attr == null) ? "" : attr.Value;
		}
	}
}
