/*
 * Xunit tests that drive the scene built by the SceneTest base, reading its components through Get
 * and checking widget state, localized texts and logged messages. Most tests assert on the scene
 * as started, while one saves a PlayerPrefs value and builds a second scene to see it restored,
 * and another presses keys through Engine and waits before asserting.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
	[Fact]
	public void StartShowsTheSignedOutGame()
	{
		BingoGame game = Get<BingoGame>();

		Assert.True(game.LoadingOverlay.activeSelf);
		Assert.True(Logged("Coroutine 'UmFuZ3VhZ2U=' couldn't be started!"));
		// Chains two checks: AppConfig copies the device identifier, and the login panel shows
		// that same value.
		Assert.Equal(SystemInfo.deviceUniqueIdentifier, AppConfig.DeviceUniqueId);
		Assert.Equal(AppConfig.DeviceUniqueId, Get<LoginPanel>().ServerLabel.text);
		Assert.True(game.AutoPlayToggle.gameObject.activeSelf);
		Assert.True(game.OptionsButton.gameObject.activeSelf);
		Assert.False(game.PurchaseButton.gameObject.activeSelf);
		Assert.False(game.ReplayButton.gameObject.activeSelf);
		// Every action button must start non-interactable.
		Assert.All(game.ActionButtons, button => Assert.False(button.interactable));
		Assert.Equal(LocalizedText.GetLocalizedText26(), Get<MainScreenController>().RankText.text);
		Assert.Equal(LocalizedText.GetLocalizedText05(), Get<MainScreenController>().HeaderText.text);
	}

	[Fact]
	public void LoginScreenRestoresTheSavedSettings()
	{
		// Saved and flushed before Scene.Build so the new scene can read it during its start-up.
		PlayerPrefs.SetString("7WV2ZW5kYQ==", "rev1");
		PlayerPrefs.Save();

		Scene restarted = Scene.Build();
		// The wait gives start-up time to fill the inputs before they are read.
		restarted.Wait(0.1f);

		LoginPanel login = restarted.Get<LoginPanel>();
		Assert.Equal("rev1", login.ResellerInput.text);
		Assert.True(login.ResellerInput.gameObject.activeSelf);
		Assert.True(Logged("IndexOutOfRangeException"));
		Assert.Equal(AppConfig.DeviceUniqueId, login.ServerLabel.text);
	}

	[Fact]
	public void LanguageChangesTheTexts()
	{
		MainScreenController main = Get<MainScreenController>();
		string before = main.RankText.text;

		// The value in before comes from the language at start, and the texts are read only after
		// RefreshAll applies language 1.
		LocalizedText.SetLanguage(1);
		main.RefreshAll();

		Assert.NotEqual(before, main.RankText.text);
		Assert.Equal(LocalizedText.GetLocalizedText26(), main.RankText.text);
		Assert.Equal(LocalizedText.GetLocalizedText87(), main.LuckText.text);
	}

	[Fact]
	public void MenusOpenAndCloseTheirPanels()
	{
		BingoGame game = Get<BingoGame>();

		game.showOptMenu();
		Assert.True(game.OptionsMenu.activeSelf);
		game.fechaOptMenu();
		Assert.False(game.OptionsMenu.activeSelf);

		// Each pair is an opener and the panel it must show; the options menu is reopened each
		// pass because every opener is expected to hide it.
		foreach (var (open, panel) in new (System.Action, GameObject)[] { (game.showSenha, game.PasswordPanel), (game.showMovimentos, game.MovesPanel), (game.showApuracao, game.ResultsPanel), (game.showRelogio, game.ClockPanel), (game.showConsulta, game.QueryPanel) })
		{
			game.showOptMenu();
			open();
			Assert.True(panel.activeSelf);
			Assert.False(game.OptionsMenu.activeSelf);
		}
		// showConsulta runs last, so its screen name is the one that remains.
		Assert.Equal("DG9uc3VsdGE=", game.CurrentScreen);
		ResultsScreen2 results = game.ResultsPanel.GetComponent<ResultsScreen2>();
		Assert.Equal(LocalizedText.GetWinnersText(), results.FirstWinner.text);
		Assert.Equal(LocalizedText.GetCountWord(1), results.FirstPrize.text);
		Assert.False(Logged("NullReferenceException"));

		game.showOptMenu();
		game.onReplay();
		Assert.True(game.ReplayView.activeSelf);
		Assert.False(game.OptionsMenu.activeSelf);
		game.onCloseReplay();
		Assert.False(game.ReplayView.activeSelf);
	}

	[Fact]
	public void F2LogsOffAndEscapeQuits()
	{
		BingoGame game = Get<BingoGame>();
		// Filled values give F2 something to clear.
		game.PotText.text = "10";
		game.WonText.text = "5";
		game.ActionButtons[0].interactable = true;

		Engine.PressKey(KeyCode.F2);
		scene.Wait(0.05f);

		Assert.Equal(string.Empty, game.PotText.text);
		Assert.Equal(string.Empty, game.WonText.text);
		Assert.False(game.ActionButtons[0].interactable);
		// F2 alone must not request a quit.
		Assert.False(Engine.QuitRequested);

		// The volume is set first so Escape is checked to write it to the PlayerPrefs file, where
		// it appears as "f0.5".
		Get<AudioPlayer>().setSndVol(0.5f);
		Engine.PressKey(KeyCode.Escape);
		scene.Wait(0.05f);
		Assert.True(Engine.QuitRequested);
		Assert.Contains("f0.5", System.IO.File.ReadAllText(PlayerPrefs.FilePath));
	}
}
