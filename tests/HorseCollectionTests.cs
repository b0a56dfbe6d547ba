/*
 * Checks HorseCollection.DoSimulation on small fields keyed by win payback rate: relative speed
 * expectations fall as the price lengthens, first-place probabilities sum to one, and a field of
 * only two runners is rejected with an ArgumentException.
 */
using System;
using Xunit;

namespace ARacingRiskAnalyst.Tests
{
public class HorseCollectionTests
{
	/// <summary>
	/// Each rate serves as both the collection key and the horse's payback rate, and ids are
	/// numbered from 1 in argument order.
	/// </summary>
	static HorseCollection CreateCollection(params double[] paybackRatesForWin)
	{
		HorseCollection horseCollection = new HorseCollection();

		for (int i = 0; i < paybackRatesForWin.Length; i++)
		{
			horseCollection.Add(paybackRatesForWin[i], new Horse((i + 1).ToString(), paybackRatesForWin[i], 1.5));
		}

		return horseCollection;
	}

	[Fact]
	public void FavouriteKeepsSpeedZeroAndLongerPricesAreSlower()
	{
		// The rates are passed out of order, so the strictly falling speeds checked below hold
		// only if Values comes back ordered by ascending rate.
		HorseCollection horseCollection = CreateCollection(6, 2.5, 10, 4);

		horseCollection.DoSimulation(100);

		Assert.Equal(0, horseCollection.Values[0].ExpectationForRelativeSpeed);
		for (int i = 1; i < horseCollection.Count; i++)
		{
			Assert.True(horseCollection.Values[i].ExpectationForRelativeSpeed < horseCollection.Values[i - 1].ExpectationForRelativeSpeed);
		}
	}

	[Fact]
	public void FirstPlaceFractionsAddUpToOne()
	{
		HorseCollection horseCollection = CreateCollection(2.5, 4, 6, 10);

		horseCollection.DoSimulation(1000);

		double sum = 0;
		foreach (Horse horse in horseCollection.Values)
		{
			sum += horse.ProbabilityForFirstPlace;
		}
		Assert.Equal(1, sum, 9);
	}

	[Fact]
	public void FewerThanThreeRunnersThrow()
	{
		HorseCollection horseCollection = CreateCollection(2.5, 4);

		Assert.ThrowsAny<ArgumentException>(() => horseCollection.DoSimulation(10));
	}
}
}
