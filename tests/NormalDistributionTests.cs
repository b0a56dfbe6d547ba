/*
 * Checks NormalDistribution's comparison of two runners, its cumulative distribution function, and
 * the mean and spread of its random draws.
 */
using System;
using ARandomNumberGenerator;
using Xunit;

namespace ARacingRiskAnalyst.Tests
{
public class NormalDistributionTests
{
	[Fact]
	public void ProbabilityOfFasterReadsTheTable()
	{
		NormalDistribution normalDistribution = new NormalDistribution(0, 1);

		Assert.Equal(0.5, normalDistribution.ProbabilityOfFaster(0, 0, 1), 6);
		// 0.7602 matches Φ(1/√2): the difference of two draws with sigma 1 has spread √2, so a
		// one-unit lead gives about 76%.
		Assert.Equal(0.7602, normalDistribution.ProbabilityOfFaster(1, 0, 1), 3);
		Assert.Equal(1, normalDistribution.ProbabilityOfFaster(1.23, 0, 1) + normalDistribution.ProbabilityOfFaster(0, 1.23, 1), 6);
		Assert.Equal(1, normalDistribution.ProbabilityOfFaster(6.5, 0, 1));
		Assert.Equal(0, normalDistribution.ProbabilityOfFaster(0, 6.5, 1));
		// Doubling both the gap and sigma leaves the result unchanged, so only the gap measured in
		// sigmas matters.
		Assert.Equal(normalDistribution.ProbabilityOfFaster(1, 0, 1), normalDistribution.ProbabilityOfFaster(2, 0, 2), 6);
	}

	[Fact]
	public void GetCdfValueGivesTheNormalDistribution()
	{
		NormalDistribution normalDistribution = new NormalDistribution(10, 2);

		Assert.Equal(0.5, normalDistribution.GetCdfValue(10), 6);
		Assert.Equal(0.8413, normalDistribution.GetCdfValue(12), 3);
	}

	[Fact]
	public void GenerateRandomDrawsAroundMuWithSpreadSigma()
	{
		NormalDistribution normalDistribution = new NormalDistribution(10, 2);
		int count = 5000;
		double sum = 0;
		double sumOfSquares = 0;

		for (int i = 0; i < count; i++)
		{
			double x = normalDistribution.GenerateRandom();
			sum += x;
			sumOfSquares += x * x;
		}

		double mean = sum / count;
		Assert.InRange(mean, 9.85, 10.15);
		// With 5000 draws the mean's standard error is 2/√5000, about 0.028, so the 0.15 window is
		// roughly five of them; the spread is the population estimate taken from the mean of
		// squares.
		Assert.InRange(Math.Sqrt(sumOfSquares / count - mean * mean), 1.9, 2.1);
	}
}
}
