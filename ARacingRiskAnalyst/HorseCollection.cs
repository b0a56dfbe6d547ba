/*
 * Estimates finishing probabilities and betting returns for a field keyed by win payback rate, so
 * Values[0] holds the lowest rate. DoSimulation turns the rates into normalised win probabilities,
 * fits each other horse a mean speed against that first horse, scales the speeds and then runs the
 * requested number of races. In each race, GenerateRandomVector adds a draw from
 * normalDistribution to each mean and sorts by the result, the top three are counted, and
 * CombinedBuy totals bet outcomes. Counts become fractions at the end.
 */
using System;
using System.Collections.Generic;
using ARandomNumberGenerator;




namespace ARacingRiskAnalyst
{
public class HorseCollection : SortedList<double, Horse>
{
	#region Members
	double denominatorOfWinningProbability;

	NormalDistribution normalDistribution;

	/// <summary>
	/// Index n sums, over all races, the net result of staking one unit on each of horses 0..n; the
	/// form divides by the race count.
	/// </summary>
	double[] expectationForCombinedBuyOfWin;
	double[] expectationForCombinedBuyOfPlace;

	SpeedComparer speedComparer;
	#endregion

	#region Property

	public double[] ExpectationForCombinedBuyOfWin
	{
		get { return expectationForCombinedBuyOfWin; }
		set { expectationForCombinedBuyOfWin = value; }
	}

	public double[] ExpectationForCombinedBuyOfPlace
	{
		get { return expectationForCombinedBuyOfPlace; }
		set { expectationForCombinedBuyOfPlace = value; }
	}


	public double DenominatorOfWinningProbability
	{
		get { return denominatorOfWinningProbability; }
		set { denominatorOfWinningProbability = value; }
	}
	#endregion


	#region Constructors and Destructors

	public HorseCollection()
	{
		normalDistribution = new NormalDistribution(0, 1);

		speedComparer = new SpeedComparer();
	}
	#endregion

	#region Methods

	public void DoSimulation( int sampleVectorNumber)
	{
		DenominatorOfWinningProbability = CalcDenominatorOfFirstPlaceProbability();

		for (int i = 0; i < this.Count; i++)
		{
			Horse horse = this.Values[i];

			// The first horse keeps its starting mean (0 on a new Horse) as the reference; the
			// rest start at the bottom of the search range.
			if (i != 0)
			{
				horse.ExpectationForRelativeSpeed = -6;
			}
			horse.ProbabilityForFirstPlace0 = 1 / horse.PaybackRateForWin / denominatorOfWinningProbability;
		}

		for (int i = 1; i < this.Count; i++)
		{
			Horse horse = this.Values[i];

			AdjustExpectationOfSpeedOfHorse(horse);

		}

		for (int i = 0; i < this.Count; i++)
		{
			Horse horse = this.Values[i];

			// Scales mean speeds by 0.4 plus 0.02 per rank: rank 0 by 0.4, rank 5 by 0.5.
			horse.ExpectationForRelativeSpeed *= 0.4 + i * 0.02;
		}

		expectationForCombinedBuyOfWin = new double[this.Count];
		expectationForCombinedBuyOfPlace = new double[this.Count];

		for (int i = 0; i < sampleVectorNumber; i++)
		{
			SortedList<double, Horse> randomVector = GenerateRandomVector();

			int count = randomVector.Count;

			// The list is sorted ascending by speed, so the last entry won; with fewer than three
			// horses an index goes negative and throws.
			randomVector.Values[count - 1].ProbabilityForFirstPlace += 1;
			randomVector.Values[count - 2].ProbabilityForSecondPlace += 1;
			randomVector.Values[count - 3].ProbabilityForThirdPlace += 1;

			CombinedBuy(randomVector);
		}


		for (int i = 0; i < this.Count; i++)
		{
			this.Values[i].ProbabilityForFirstPlace /= sampleVectorNumber;
			this.Values[i].ProbabilityForSecondPlace /= sampleVectorNumber;
			this.Values[i].ProbabilityForThirdPlace /= sampleVectorNumber;
		}

	}

	void CombinedBuy(SortedList<double, Horse> randomVector)
	{
		int count = randomVector.Count;

		for (int i = 0; i < expectationForCombinedBuyOfWin.Length; i++)
		{
			// Bet set i covers horses 0..i at one unit each: a hit adds rate - 1, a miss costs 1.
			for (int k = 0; k <= i; k++)
			{
				if (randomVector.Values[count - 1] == this.Values[k])
				{
					expectationForCombinedBuyOfWin[i] += this.Values[k].PaybackRateForWin - 1;
				}
				else
				{
					expectationForCombinedBuyOfWin[i]--;
				}
			}
		}

		for (int i = 0; i < expectationForCombinedBuyOfPlace.Length; i++)
		{
			for (int k = 0; k <= i; k++)
			{
				if (randomVector.Values[count - 1] == this.Values[k]
					|| randomVector.Values[count - 2] == this.Values[k]
					|| randomVector.Values[count - 3] == this.Values[k])
				{
					expectationForCombinedBuyOfPlace[i] += this.Values[k].PaybackRateForPlace - 1;
				}
				else
				{
					expectationForCombinedBuyOfPlace[i]--;
				}
			}
		}


	}

	SortedList<double, Horse> GenerateRandomVector()
	{
		SortedList<double, Horse> randomVector = new SortedList<double, Horse>(speedComparer);

		for (int i = 0; i < this.Count; i++)
		{
			Horse horse = this.Values[i];

			double speed = horse.ExpectationForRelativeSpeed + normalDistribution.GenerateRandom();

			// SpeedComparer treats speeds closer than 1e-6 as equal, so a taken key is nudged by
			// 1e-7 about ten times until it is distinct.
			while (randomVector.ContainsKey(speed))
			{
				speed += 0.0000001;
			}

			randomVector.Add(speed, horse);
		}

		return randomVector;
	}

	double CalcDenominatorOfFirstPlaceProbability()
	{
		double denominatorOfFirstProbability = 0;
		for (int i = 0; i < this.Count; i++)
		{
			Horse horse = this.Values[i];
			denominatorOfFirstProbability += 1 / horse.PaybackRateForWin;
		}

		return denominatorOfFirstProbability;
	}

	double AdjustExpectationOfSpeedOfHorse(Horse horse)
	{
		double diffMin = double.MaxValue;
		double adjustedSpeed = -6;

		// Tries about 601 speeds, writing each onto the horse so CalcFirstPlaceProbability sees
		// it; only this horse's term of the sum varies, and ties keep the lower speed.
		for (double speed = -6; speed <= 0; speed += 0.01)
		{
			double diff = 0;

			horse.ExpectationForRelativeSpeed = speed;

			for (int i = 0; i < this.Count; i++)
			{
				Horse horse2 = this.Values[i];

				diff += Math.Abs(CalcFirstPlaceProbability(horse2) - horse2.ProbabilityForFirstPlace0);

			}

			if (Math.Abs(diff) < Math.Abs(diffMin))
			{
				diffMin = Math.Abs(diff);
				adjustedSpeed = speed;
			}
		}

		horse.ExpectationForRelativeSpeed = adjustedSpeed;
		return diffMin;
	}

	double CalcFirstPlaceProbability(Horse horse)
	{
		double probOfFirst = 1;
		Horse horse0 = this.Values[0];

		// Other horses are scored by ProbabilityOfFaster against the first horse's mean; the first
		// horse is fixed at 0.5, so its term is constant.
		if (horse != horse0)
		{
			probOfFirst *= normalDistribution.ProbabilityOfFaster(horse.ExpectationForRelativeSpeed,
				horse0.ExpectationForRelativeSpeed, 1);
		}
		else
		{
			probOfFirst = 0.5;
		}

		return probOfFirst;
	}

	#endregion
	#region Inner Class
	class SpeedComparer : IComparer<double>
	{

		#region IComparer<double> Members

		int IComparer<double>.Compare(double x, double y)
		{

			// Truncating the difference times a million makes gaps under 1e-6 compare equal; the
			// int cast needs gaps below about 2147.
			return (int)((x - y) * 1000000);
		}

		#endregion
	}
	#endregion
}
}
