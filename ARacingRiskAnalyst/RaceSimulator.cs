/*
 * Runs the main window. On load it builds 24 input rows. On Go it turns each row with a nonzero
 * win rate into a Horse, runs HorseCollection.DoSimulation, and appends tables of speeds, win and
 * place probabilities and expected returns to the output box. Clear empties the inputs and the
 * output. Any exception while reading input or simulating ends in one warning box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ARacingRiskAnalyst
{
public partial class RaceSimulator : Form
{
	/// <summary>
	/// Filled in RaceSimulator_Load with one entry per row, in row order; the Go and Clear handlers
	/// rely on it already existing.
	/// </summary>
	List<HorseInput> horseInputList;

	#region Constructors and Destructors

	public RaceSimulator()
	{
		InitializeComponent();
	}
	#endregion

	#region Member Events Handling
	private void buttonDoSimulation_Click(object sender, EventArgs e)
	{
		try
		{
			HorseCollection horseCollection = new HorseCollection();

			// Rows with a blank or zero win rate are skipped; a blank place rate counts as 0.
			for (int i = 0; i < horseInputList.Count; i++)
			{
				HorseInput horseInput = horseInputList[i];

				if (horseInput.TextBoxWin.Text.Trim().Length <= 0)
				{
					continue;
				}

				double paybackRateForWin = double.Parse(horseInput.TextBoxWin.Text);

				if (paybackRateForWin == 0)
				{
					continue;
				}

				double paybackRateForPlace = 0;
				if (horseInput.TextBoxPlace.Text.Trim().Length > 0)
				{
					paybackRateForPlace = double.Parse(horseInput.TextBoxPlace.Text);
				}

				// The ID is the row number, not the horse's position in the collection.
				int horseID = i + 1;
				Horse horse = new Horse(horseID.ToString(), paybackRateForWin, paybackRateForPlace);

				// Equal win rates would collide as keys, so the key is raised by 0.001 until it is
				// free. The horse keeps the typed rate, and the later row sorts after the earlier
				// one.
				while (horseCollection.ContainsKey(paybackRateForWin))
				{
					paybackRateForWin += 0.001;
				}

				horseCollection.Add(paybackRateForWin, horse);
			}

			// With nothing entered the handler returns quietly and writes no output.
			if (horseCollection.Count == 0)
			{
				return;
			}

			int sampleVectorNumber = int.Parse(textBoxSampleRaceNumber.Text);

			horseCollection.DoSimulation(sampleVectorNumber);


			textBoxOutput.AppendText("------------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n\r\n");
			textBoxOutput.AppendText("Speed Expectation:\r\n");
			for (int i = 0; i < horseCollection.Count; i++)
			{
				Horse horse = horseCollection.Values[i];

				textBoxOutput.AppendText("PR:\t" + horse.PaybackRateForWin
					 + "\tID:\t" + horse.ID
					 + "\tRS:\t" + Math.Round(horse.ExpectationForRelativeSpeed, 4) + "\r\n"
						);

			}

			textBoxOutput.AppendText("------------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n\r\n");
			textBoxOutput.AppendText("Win (E is 0 based):\r\n");
			for (int i = 0; i < horseCollection.Count; i++)
			{
				Horse horse = horseCollection.Values[i];

				string ID = horse.ID;
				double P0 = Math.Round(horse.ProbabilityForFirstPlace0, 4);
				double P = Math.Round(horse.ProbabilityForFirstPlace, 4);

				// S = (rate-1)*P - (1-P), the rate paying back the stake. For rate 4 and P 0.25 this
				// gives 0.75 - 0.75 = 0.
				double S = Math.Round((horse.PaybackRateForWin - 1) * horse.ProbabilityForFirstPlace0  - 1 * (1 - horse.ProbabilityForFirstPlace0),
					4);

				P0 *= 100;
				P *= 100;
				string str = string.Format("ID:\t{0}\tPR:\t{1}\tP0:\t{2}\t%\tP:\t{3}\t%\tS:\t{4}\t\r\n", ID, horse.PaybackRateForWin, P0, P, S
				);
				// Because P0 is (1/rate)/denominator, S before rounding is 1/denominator - 1 for
				// every horse; a denominator of 0.9 gives about 0.111, which passes the 0.03 star
				// threshold.
				if (S >= 0.03)
				{
				      str = "*" + str ;
				}
				textBoxOutput.AppendText(str);
			}
			textBoxOutput.AppendText("\r\n");
			// At most four combined sets are shown, fewer when the field is smaller.
			for (int n = 0; n < 4 && n < horseCollection.Count; n++)
			{
				double dProb = 1;
				double prob = 1;
				for (int i = 0; i <= n; i++)
				{
					// Chance that at least one of the first n+1 horses wins, taking their P0
					// values as independent: 0.5 and 0.3 give 1 - 0.5 * 0.7, which prints as 65%.
					dProb *= 1 - horseCollection.Values[i].ProbabilityForFirstPlace0;
				}
				prob = (Math.Round(1 - dProb, 4)) * 100;

				// Average net result per race of the combined win bet that DoSimulation
				// accumulated.
				double exp = Math.Round(horseCollection.ExpectationForCombinedBuyOfWin[n] / sampleVectorNumber, 4);

				string str = string.Format("Combine First {0}:\tP(At Least One Win):\t{1}\t%\tE:\t{2}\r\n",
					n + 1, prob, exp);

				textBoxOutput.AppendText(str);
			}

			textBoxOutput.AppendText("------------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n\r\n");

			textBoxOutput.AppendText("Place (E is 0 based):\r\n");
			for (int i = 0; i < horseCollection.Count; i++)
			{
				Horse horse = horseCollection.Values[i];

				string ID = horse.ID;

				// Adds the implied win probability to the simulated second-place and third-place
				// fractions.
				double P = Math.Round(horse.ProbabilityForFirstPlace0
					 + horse.ProbabilityForSecondPlace + horse.ProbabilityForThirdPlace, 4);

				double E = Math.Round((horse.PaybackRateForPlace - 1) * P - 1 * (1 - P),
					4);

				double S = Math.Round((horse.PaybackRateForPlace - 1) * P - 1 * (1 - P),
					4);

				P *= 100;

				string str = string.Format("ID:\t{0}\tPR:\t{1}\tP:\t{2}\t%\tE:\t{3}\tS:\t{4}\t\r\n",
					ID, horse.PaybackRateForPlace, P, E, S
				);

				if (S >= 0.03)
				{
					str = "*" + str ;
				}

				textBoxOutput.AppendText(str);
			}
			textBoxOutput.AppendText("\r\n");

			for (int n = 0; n < 4 && n < horseCollection.Count; n++)
			{
				double dProb = 1;
				double prob = 1;
				for (int i = 0; i <= n; i++)
				{
					Horse horse = horseCollection.Values[i];
					double P = horse.ProbabilityForFirstPlace0
					 + horse.ProbabilityForSecondPlace + horse.ProbabilityForThirdPlace;

					dProb *= 1 - P;
				}

				prob = (Math.Round(1 - dProb, 4)) * 100;

				double exp = Math.Round(horseCollection.ExpectationForCombinedBuyOfPlace[n] / sampleVectorNumber, 4);

				string str = string.Format("Combine First {0}:\tP(At Least One Place):\t{1}\t%\tE:\t{2}\r\n",
					n + 1, prob, exp);
				textBoxOutput.AppendText(str);
			}


			textBoxOutput.AppendText("------------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n\r\n");

		}
		catch
		{
			// Reached on parse errors. It is also reached when fewer than three horses are entered
			// with a positive race count, since DoSimulation then indexes below zero.
			MessageBox.Show("Error:\r\nIncorrect Input\r\nPlease try again", "Warning!");
		}
	}

	private void RaceSimulator_Load(object sender, EventArgs e)
	{
		this.Text += Program.Version;

		horseInputList = new List<HorseInput>();

		// Layout is suspended while 72 controls are added, so the panel lays out once.
		this.SuspendLayout();
		this.panelHorses.SuspendLayout();

		for (int id = 1; id <= 24; id++)
		{
			AddHorseInput(id);
		}

		this.panelHorses.ResumeLayout();
		this.panelHorses.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private void AddHorseInput(int id)
	{
		// Rows fill two columns of 12: id 13 gives column 1, row 0, so its label sits at (160,
		// 30).
		int horseColumn = (id - 1) / 12;
		int horseRow = (id - 1) % 12;

		Label label = new Label();
		label.AutoSize = true;
		label.Location = new System.Drawing.Point(10 + horseColumn * 150, 30 + horseRow * 25);
		label.Size = new System.Drawing.Size(44, 13);
		// All three controls of a row share TabIndex id.
		label.TabIndex = id;
		label.Text = "Horse " + id;

		TextBox textBoxWin = new TextBox();
		textBoxWin.Location = new System.Drawing.Point(60 + horseColumn * 150, 26 + horseRow * 25);
		textBoxWin.Size = new System.Drawing.Size(40, 20);
		textBoxWin.TabIndex = id;

		TextBox textBoxPlace = new TextBox();
		textBoxPlace.Location = new System.Drawing.Point(100 + horseColumn * 150, 26 + horseRow * 25);
		textBoxPlace.Size = new System.Drawing.Size(40, 20);
		textBoxPlace.TabIndex = id;

		panelHorses.Controls.Add(label);
		panelHorses.Controls.Add(textBoxWin);
		panelHorses.Controls.Add(textBoxPlace);

		horseInputList.Add(new HorseInput(label, textBoxWin, textBoxPlace));
	}


	private void buttonClear_Click(object sender, EventArgs e)
	{
		for (int i = 0; i < horseInputList.Count; i++)
		{
			// Only the texts are cleared; the rows themselves stay in horseInputList.
			horseInputList[i].TextBoxWin.Text = "";
			horseInputList[i].TextBoxPlace.Text = "";
		}

		textBoxOutput.Clear();
	}
	#endregion
}
}
