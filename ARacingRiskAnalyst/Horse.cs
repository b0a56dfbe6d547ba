/*
 * Holds one horse's odds as typed in. It also holds the figures a simulation fills in: a
 * probability implied by the odds, a fitted mean speed, and finishing-position values that start
 * as race counts.
 */
namespace ARacingRiskAnalyst
{
public class Horse
{
	#region Members

	string id;
	double paybackRateForWin;
	double paybackRateForPlace;
	/// <summary>
	/// HorseCollection.DoSimulation sets this to (1 / win rate) divided by the sum of 1 / rate over
	/// the field; rates 2 and 4 give 0.667 and 0.333.
	/// </summary>
	double probabilityForFirstPlace0;

	double expectationForRelativeSpeed;

	/// <summary>
	/// These three count simulated races finished first, second and third until DoSimulation
	/// divides them by the number of races.
	/// </summary>
	double probabilityForFirstPlace;
	double probabilityForSecondPlace;
	double probabilityForThirdPlace;
	#endregion

	#region Properties

	public string ID
	{
		get { return id; }
		set { id = value; }
	}

	public double PaybackRateForWin
	{
		get { return paybackRateForWin; }
		set { paybackRateForWin = value; }
	}

	public double PaybackRateForPlace
	{
		get { return paybackRateForPlace; }
		set { paybackRateForPlace = value; }
	}

	public double ProbabilityForFirstPlace0
	{
		get { return probabilityForFirstPlace0; }
		set { probabilityForFirstPlace0 = value; }

	}

	public double ExpectationForRelativeSpeed
	{
		get { return expectationForRelativeSpeed; }

		set { expectationForRelativeSpeed = value; }
	}

	public double ProbabilityForFirstPlace
	{
		get { return probabilityForFirstPlace; }
		set { probabilityForFirstPlace = value; }
	}

	public double ProbabilityForSecondPlace
	{
		get { return probabilityForSecondPlace; }
		set { probabilityForSecondPlace = value; }
	}

	public double ProbabilityForThirdPlace
	{
		get { return probabilityForThirdPlace; }
		set { probabilityForThirdPlace = value; }
	}


	#endregion

	public Horse( string id, double paybackRateForWin, double paybackRateForPlace)
	{
		this.ID = id;

		this.PaybackRateForWin = paybackRateForWin;

		this.PaybackRateForPlace = paybackRateForPlace;

	}
}
}
