// Stand-in for the FreeTextBox rich-text editor (FreeTextBoxControls.FreeTextBox): the pages only call Text,
// so a plain multi-line text box does that work.
namespace FreeTextBoxControls
{
	using System.Web.UI.WebControls;

	public class FreeTextBox : TextBox
	{
		public FreeTextBox()
		{
			TextMode = TextBoxMode.MultiLine;
		}
	}
}
