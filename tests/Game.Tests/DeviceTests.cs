/*
 * Tests device-facing parts of the scene: QR text fed in through Program as if scanned, the audio
 * player's clip and volume choices, and the page scroller moved by buttons, slider and drag
 * events. Wait and RunUntil step the scene so delayed work and web replies can land.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class DeviceTests : SceneTest
{
	[Fact]
	public void TicketQrLogsOffAndAsksTheTicketsServer()
	{
		using (TestServer server = new TestServer(url => "NOSI"))
		{
			BingoGame game = Get<BingoGame>();
			LoginPanel login = Get<LoginPanel>();
			login.QrPanel.SetActive(true);
			game.PotText.text = "10";

			login.showQrReader(1);
			Assert.True(login.QrReaderObject.activeSelf);
			// The first pipe-separated field is the server address, which is why the request
			// reaches the test server.
			Program.ShowQr(server.Url + "|1|2|3|ana@x|ana|R7|13-12-2026 20:05:09");

			Assert.True(scene.RunUntil(() => server.Count > 0, 5f));
			Assert.StartsWith("/OXNpPQ==", server.Requests[0]);
			Assert.Equal(string.Empty, game.PotText.text);
			Assert.False(login.QrPanel.activeSelf);
		}
	}

	[Fact]
	public void ClubQrSetsTheClubOnlyWithTheClubTag()
	{
		LoginPanel login = Get<LoginPanel>();
		login.ClubInput.text = "club1";
		login.showQrReader(0);

		// The text carries backslash-n pairs, which Program.Run is expected to turn into real line
		// breaks, as the logged text checked below shows; only when the third line equals the tag
		// does the second line become the club.
		Program.Run(scene, "qr x\\nclub42\\nY01JTiBHQU1FUw==");
		Assert.Equal("club42", login.ClubInput.text);

		login.StatusLabel.text = "old";
		Program.Run(scene, "qr line1\\nline2\\nline3");
		scene.Wait(0.1f);

		Assert.Equal("club42", login.ClubInput.text);
		Assert.Equal(string.Empty, login.StatusLabel.text);
		Assert.True(Logged("YVIg" + "line1\nline2\nline3"));
	}

	[Fact]
	public void SoundPlaysTheClipOfEachCall()
	{
		AudioPlayer audio = Get<AudioPlayer>();
		audio.ZoneIndex = 1;

		audio.PlayNumberClip(9);
		Assert.Same(audio.NumberClips[9], audio.SfxSource.clip);
		audio.PlayNumberClip(0);
		// Number 0 is expected to play clip 5, not clip 0.
		Assert.Same(audio.NumberClips[5], audio.SfxSource.clip);
		audio.PlayZoneClip(-1);
		Assert.Same(StartupController.IntroClip, audio.SfxSource.clip);
		audio.PlayZoneClip(-2);
		Assert.Same(StartupController.ClickClip, audio.SfxSource.clip);
		audio.PlayZoneClip(30);
		// ZoneIndex 1 selects Zone1Clips for numbered zone clips, while -1 and -2 pick the startup
		// clips instead.
		Assert.Same(audio.Zone1Clips[30], audio.SfxSource.clip);
		audio.PlayBonusClip();
		Assert.Same(StartupController.ButtonSounds[3], audio.SfxSource.clip);
		Assert.True(audio.SfxSource.isPlaying);

		audio.SfxVolumeSlider.value = 0.25f;
		audio.setMusVol(0.5f);
		Assert.Equal(0.25f, audio.SfxSource.volume);
		Assert.Equal(0.5f, audio.MusicSource.volume);
		// The default of 1 would show through if the slider value were not stored under that key.
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("OW5kVm9s", 1f));
	}

	[Fact]
	public void PagesMoveByButtonSliderSwipeAndDrag()
	{
		PageScroller pages = Get<PageScroller>();
		RectTransform content = pages.GetComponent<ScrollRect>().content;
		Assert.Equal("1Ti0g3", pages.PageLabel.text);
		Assert.False(pages.PrevButton.GetComponent<Button>().interactable);

		pages.GoToPage(2);
		scene.Wait(1f);
		// Index 2 is the third and last page; at -150 per page its offset is -300. The slider
		// holds the zero-based index, while PageNumber counts from 1.
		Assert.Equal(-300f, content.anchoredPosition.x);
		Assert.Equal("3Ti0g3", pages.PageLabel.text);
		Assert.False(pages.NextButton.GetComponent<Button>().interactable);
		Assert.Equal(2f, pages.PageSlider.value);

		pages.PageSlider.value = 0f;
		scene.Wait(0.5f);
		Assert.Equal(1, pages.PageNumber);

		pages.OnBeginDrag(new PointerEventData());
		pages.OnDrag(new PointerEventData());
		content.anchoredPosition = new Vector2(150f, 0f);
		// This drag ends at once and is expected to land one page on; the next drag is held for
		// 0.4 s before release.
		pages.OnEndDrag(new PointerEventData());
		scene.Wait(0.5f);
		Assert.Equal(2, pages.PageNumber);

		pages.OnBeginDrag(new PointerEventData());
		pages.OnDrag(new PointerEventData());
		scene.Wait(0.4f);
		content.anchoredPosition = new Vector2(-200f, 0f);
		pages.OnEndDrag(new PointerEventData());
		scene.Wait(0.5f);
		Assert.Equal(3, pages.PageNumber);
		Assert.Equal(-300f, content.anchoredPosition.x);

		// Invoking onClick skips the interactable check, so Next fires on the last page without
		// moving past it, and Prev then goes back to page 2.
		pages.NextButton.GetComponent<Button>().onClick.Invoke();
		pages.PrevButton.GetComponent<Button>().onClick.Invoke();
		scene.Wait(0.5f);
		Assert.Equal(2, pages.PageNumber);
	}
}
