using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ARacingRiskAnalyst.Tests
{
public class RaceSimulatorTests
{
	static T Find<T>(Control form, string name) where T : Control
	{
		return (T)form.Controls.Find(name, true)[0];
	}

	/// <summary>
	/// The win and place boxes follow each row's label in panelHorses.
	/// </summary>
	static TextBox Box(Control form, int id, int offset)
	{
		Panel panelHorses = Find<Panel>(form, "panelHorses");
		foreach (Control control in panelHorses.Controls)
		{
			if (control is Label && control.Text == "Horse " + id)
			{
				return (TextBox)panelHorses.Controls[panelHorses.Controls.GetChildIndex(control) + offset];
			}
		}
		return null;
	}

	[Fact]
	public void StartOpensTheWindowWithItsRows()
	{
		Assembly program = typeof(RaceSimulator).Assembly;
		Thread thread = new Thread(() => program.EntryPoint.Invoke(null, null));
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();

		RaceSimulator form = null;
		for (int i = 0; i < 300 && form == null; i++)
		{
			Thread.Sleep(100);
			form = Application.OpenForms["RaceSimulator"] as RaceSimulator;
		}
		Assert.NotNull(form);

		form.Invoke((MethodInvoker)delegate
		{
			Assert.Equal("A Racing Risk Analyst Version " + program.GetName().Version, form.Text);
			for (int id = 1; id <= 24; id++)
			{
				Assert.NotNull(Box(form, id, 1));
				Assert.NotNull(Box(form, id, 2));
			}
			Assert.NotEmpty(Find<TextBox>(form, "textBoxNotes").Text);
			Assert.NotEmpty(Find<TextBox>(form, "textBoxCopyright").Text);
			form.Close();
		});
		Assert.True(thread.Join(10000));
	}

	[Fact]
	public void GoPrintsEveryBlock()
	{
		using (RaceSimulator form = new RaceSimulator())
		{
			form.Show();
			string[,] rates = { { "1", "2.5", "1.2" }, { "2", "4", "1.6" }, { "3", "6", "2" }, { "5", "10", "3" } };
			for (int i = 0; i < rates.GetLength(0); i++)
			{
				Box(form, int.Parse(rates[i, 0]), 1).Text = rates[i, 1];
				Box(form, int.Parse(rates[i, 0]), 2).Text = rates[i, 2];
			}
			Find<TextBox>(form, "textBoxSampleRaceNumber").Text = "2000";

			Find<Button>(form, "buttonGo").PerformClick();

			string output = Find<TextBox>(form, "textBoxOutput").Text;
			Assert.Contains("Speed Expectation:\r\nPR:\t2.5\tID:\t1\tRS:\t0\r\n", output);
			Assert.Equal(4, output.Split(new string[] { "\tRS:\t" }, System.StringSplitOptions.None).Length - 1);
			Assert.Contains("Win (E is 0 based):", output);
			foreach (string id in new string[] { "1", "2", "3", "5" })
			{
				Assert.Contains("ID:\t" + id + "\tPR:\t", output);
			}
			Assert.DoesNotContain("ID:\t4\t", output);
			Assert.Contains("Combine First 4:\tP(At Least One Win):", output);
			Assert.Contains("Place (E is 0 based):", output);
			Assert.Contains("Combine First 4:\tP(At Least One Place):", output);
		}
	}

	[Fact]
	public void ClearEmptiesTheForm()
	{
		using (RaceSimulator form = new RaceSimulator())
		{
			form.Show();
			for (int id = 1; id <= 24; id++)
			{
				Box(form, id, 1).Text = "3";
				Box(form, id, 2).Text = "1.5";
			}
			Find<TextBox>(form, "textBoxOutput").Text = "output";

			Find<Button>(form, "buttonClear").PerformClick();

			for (int id = 1; id <= 24; id++)
			{
				Assert.Equal("", Box(form, id, 1).Text);
				Assert.Equal("", Box(form, id, 2).Text);
			}
			Assert.Equal("", Find<TextBox>(form, "textBoxOutput").Text);
		}
	}
}
}
