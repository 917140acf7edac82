using System;
using System.Windows.Forms;
using System.Xml;

namespace Library
{
	/// <summary>
	/// The texts of the windows in the player's language, from Data/Language.xml under the working
	/// directory: an element for each form, whose children name the form's controls and hold their
	/// texts, and a Names element whose Name children give, for the name in their id, the text that
	/// shows it.
	/// </summary>
	public class LanguageXml
	{
		private XmlDocument doc;

		/// <summary>
		/// Loads the language file; without it the windows keep their own texts.
		/// </summary>
		public void Setup()
		{
			doc = new XmlDocument();
			doc.XmlResolver = null;
			try
			{
				doc.Load(@"Data/Language.xml");
			}
			catch (Exception e)
			{
				Console.WriteLine("{0} Exception caught.", e);
				doc = null;
			}
		}

		/// <summary>
		/// Sets the Text of each of the form's controls that the form's element names, and returns
		/// that element, or null where the file or the element is missing.
		/// </summary>
		public XmlNode Translate(Control form)
		{
			XmlNode node = (doc == null) ? null : doc.DocumentElement[form.Name];

			if (node != null)
			{
				foreach (XmlNode text in node.ChildNodes)
				{
					Control[] found = form.Controls.Find(text.Name, true);
					if (found.Length > 0) found[0].Text = text.InnerText;
				}
			}
			return node;
		}

		/// <summary>
		/// The file's text for a name from the turn, or the name itself where the file has none.
		/// </summary>
		public string Translate(string name)
		{
			XmlNode names = (doc == null) ? null : doc.DocumentElement["Names"];

			if (names != null)
			{
				foreach (XmlNode text in names.ChildNodes)
				{
					if (text.Attributes != null && text.Attributes["id"] != null && text.Attributes["id"].Value == name)
					{
						return text.InnerText;
					}
				}
			}
			return name;
		}
	}
}
