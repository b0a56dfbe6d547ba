/*
 * Groups the label and the win and place rate text boxes of one input row, so the form can read or
 * clear a horse's entries by index.
 */
using System.Windows.Forms;

namespace ARacingRiskAnalyst
{
class HorseInput
{
	Label label;
	TextBox textBoxWin ;
	TextBox textBoxPlace;
	public Label Label
	{
		get { return label; }
		set { label = value; }
	}
	public TextBox TextBoxWin
	{
		get { return textBoxWin; }
		set { textBoxWin = value; }
	}
	public TextBox TextBoxPlace
	{
		get { return textBoxPlace; }
		set { textBoxPlace = value; }
	}
	public HorseInput(Label label, TextBox textBoxWin, TextBox textBoxPlace)
	{
		this.label = label;
		this.textBoxWin = textBoxWin;
		this.textBoxPlace = textBoxPlace;
	}

}
}
