using pumpkin.display;
using Xunit;

/// <summary>The start against the game server stand-in, as the host builds the menu.</summary>
public partial class HostTests : GameTest
{
	protected static Stage stage => MovieClipOverlayCameraBehaviour.instance.stage;

	[Fact]
	public void AFirstStartTakesItsIdFromTheServerAndASecondStartReadsTheSave()
	{
		var server = GameServer.Start(8131, null);
		try
		{
			Scenes.ServerURL = "http://127.0.0.1:8131/";
			Scenes.Load("SelectArea");
			Until(() => stage.Find("SelectLanguage") != null, 20);
			Assert.Equal(1, GameDataManager.userId);
			// 1136x640 is wider than 1.666: the loading clip and the picker fill the real height.
			Assert.Equal((320f, 320f), (ClothingShopMenu.loading.y, ClothingShopMenu.select_lang.y));
			Tap("SelectLanguage/english");
			Scenes.Run(1);
			Assert.True(GameDataManager.flgSetDB);

			Restart();
			Scenes.Load("SelectArea");
			Assert.False(GameDataManager.flgSetDB);
			Until(() => GameDataManager.flgSetDB, 20);
			Assert.Equal((1, "en"), (GameDataManager.userId, GameDataManager.language));
			Assert.Null(stage.Find("SelectLanguage"));
		}
		finally { server.Stop(); }
	}
}
