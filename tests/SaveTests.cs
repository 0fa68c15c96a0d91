/*
 * Checks that game data set through the data manager survives a restart because StartMenu reads it
 * back from the save store. It also checks that the zdb store answers 0, "" or false for keys it
 * never saw, and that an encrypted integer reads back under the key it was written with and as 0
 * under another.
 */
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
		// The in-memory values are zeroed after the restart, so the assertions below pass only if
		// StartMenu reloads them from the save.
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

	[Fact]
	public void StoreReadsMissingKeysAsEmptyAndKeepsEncryptedValuesUnderItsKey()
	{
		var store = new GameObject("store").AddComponent<zdb>();
		Assert.Equal(0, store.getInt("none"));
		Assert.Equal(0, store.getIntEnc("none"));
		Assert.Equal("", store.getString("none"));
		Assert.False(store.getBool("none"));

		store.setDBKey("key one");
		store.setIntEnc("coins", 4242);
		store.setString("name", "A\tB\nC");
		// The raw save file is read to show that the encrypted value is not stored as plain
		// digits.
		Assert.DoesNotContain("4242", File.ReadAllText(Path.Combine(saveFolder, store.fileName)));

		// A fresh component with the same key must get the values from what the first one wrote,
		// tabs and newlines in the string included.
		var again = new GameObject("again").AddComponent<zdb>();
		again.setDBKey("key one");
		Assert.Equal(4242, again.getIntEnc("coins"));
		Assert.Equal("A\tB\nC", again.getString("name"));
		again.setDBKey("key two");
		Assert.Equal(0, again.getIntEnc("coins"));
	}
}
