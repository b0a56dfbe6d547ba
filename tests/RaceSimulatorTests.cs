/*
 * Drives the RaceSimulator window through its controls. Starting the program's entry point opens a
 * titled form with 24 horse rows. Go writes the speed, win and place blocks for the filled rows
 * only, and Clear empties every box. The helpers find controls by name anywhere in the form and
 * locate a horse's boxes by their position after its label.
 */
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
		// Controls.Find searches child controls recursively, and indexing the first match throws
		// if no control has that name.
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
				// Offset 1 is the win box and offset 2 the place box, which relies on panelHorses
				// holding them right after the label in child order.
				return (TextBox)panelHorses.Controls[panelHorses.Controls.GetChildIndex(control) + offset];
			}
		}
		// Null means no label reads "Horse " plus the id, and the row count in the start test
		// relies on this.
		return null;
	}

	static void Fill(Control form, int id, string win, string place)
	{
		Box(form, id, 1).Text = win;
		Box(form, id, 2).Text = place;
	}

	[Fact]
	public void StartOpensTheWindowWithItsRows()
	{
		Assembly program = typeof(RaceSimulator).Assembly;
		Thread thread = new Thread(() => program.EntryPoint.Invoke(null, null));
		// Windows Forms needs a single-threaded apartment for the message loop that the entry
		// point runs.
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();

		RaceSimulator form = null;
		// Polls up to 300 times at 100 ms intervals, giving the window about 30 seconds to appear.
		for (int i = 0; i < 300 && form == null; i++)
		{
			Thread.Sleep(100);
			form = Application.OpenForms["RaceSimulator"] as RaceSimulator;
		}
		Assert.NotNull(form);

		// Read on the form's thread and close before asserting, so a failure cannot leave the
		// message loop running.
		string title = null, notes = null, copyright = null;
		int rows = 0;
		form.Invoke((MethodInvoker)delegate
		{
			title = form.Text;
			for (int id = 1; id <= 24; id++)
			{
				if (Box(form, id, 1) != null && Box(form, id, 2) != null)
				{
					rows++;
				}
			}
			notes = Find<TextBox>(form, "textBoxNotes").Text;
			copyright = Find<TextBox>(form, "textBoxCopyright").Text;
			form.Close();
		});
		// The timeout turns a message loop that stays open after Close into a failed assertion
		// rather than a hung test.
		Assert.True(thread.Join(10000));

		Assert.Equal("A Racing Risk Analyst Version " + program.GetName().Version, title);
		Assert.Equal(24, rows);
		Assert.NotEmpty(notes);
		Assert.NotEmpty(copyright);
	}

	[Fact]
	public void GoPrintsEveryBlock()
	{
		using (RaceSimulator form = new RaceSimulator())
		{
			form.Show();
			Fill(form, 1, "2.5", "1.2");
			Fill(form, 2, "4", "1.6");
			Fill(form, 3, "6", "2");
			// Horse 4 is left blank, so the output must list ids 1, 2, 3 and 5 and never id 4.
			Fill(form, 5, "10", "3");
			Find<TextBox>(form, "textBoxSampleRaceNumber").Text = "2000";

			Find<Button>(form, "buttonGo").PerformClick();

			string output = Find<TextBox>(form, "textBoxOutput").Text;
			Assert.Contains("Speed Expectation:\r\nPR:\t2.5\tID:\t1\tRS:\t0\r\n", output);
			// Splitting gives one more piece than there are matches, so this counts exactly one
			// speed line per filled horse.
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
	public void GoStarsNoBetThatOnlyReturnsTheStake()
	{
		using (RaceSimulator form = new RaceSimulator())
		{
			form.Show();
			for (int id = 1; id <= 4; id++)
			{
				Fill(form, id, "4", "1.2");
			}
			Find<TextBox>(form, "textBoxSampleRaceNumber").Text = "2000";

			Find<Button>(form, "buttonGo").PerformClick();

			string output = Find<TextBox>(form, "textBoxOutput").Text;
			// With four identical horses, all four lines must show S as 0 after the percentage,
			// and no line may carry a star.
			Assert.Equal(4, output.Split(new string[] { "%\tS:\t0\t" }, System.StringSplitOptions.None).Length - 1);
			Assert.DoesNotContain("*", output);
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
				Fill(form, id, "3", "1.5");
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
