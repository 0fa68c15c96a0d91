using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
	[Fact]
	public void NewPlayersDataIsSavedAndReadOnTheNextStart()
	{
		StartMenu();
		Assert.True(GameDataManager.SaveStore.getBool("hasTable"));
		GameDataManager.setCoinFluct(120);
		GameDataManager.setScoreTable(1, 4321);
		GameDataManager.addItemShirts(5);

		Restart();
		GameDataManager.currentHaveCoin = 0;
		GameDataManager.scoreSunny = 0;
		StartMenu();

		Assert.Equal(120, GameDataManager.currentHaveCoin);
		Assert.Equal(4321, GameDataManager.scoreSunny);
		Assert.Equal(100, GameDataManager.lastParkCoin);
		Assert.Equal(2, GameDataManager.currentHaveShirts.length);
		Assert.Equal(5, GameDataManager.currentHaveShirts[1]);
		Assert.Equal(new object[] { 111, 108, 109, 110 }, System.Linq.Enumerable.Cast<object>(GameDataManager.currentHaveCap));
		Assert.Equal(GameDataManager.itemParam[5, 2], GameDataManager.paramHaveShirts[1, 2]);
	}
}
