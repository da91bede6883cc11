/*
 * Tests three result widgets reached through BingoGame in a freshly built scene: the winners
 * board, the result panel for one, two or many winning cards, and the ranking rows. Each test
 * fills plain data objects, calls the widget's show method, then reads back text, color and active
 * state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTests : SceneTest
{
	/// <summary>
	/// The winner fills the first and second rows, and the name recurs in the subtitle, so each
	/// shown entry can be traced to its source.
	/// </summary>
	private static WinnerEntry Entry(string name, string winner)
	{
		WinnerEntry entry = new WinnerEntry();
		entry.SetName(name);
		entry.data = "1/2/2026";
		entry.SetSubtitle("10h" + name);
		entry.GetFirstRows().Add(new[] { winner, "11" });
		entry.GetSecondRows().Add(new[] { winner, "12" });
		entry.GetThirdRows().Add(new[] { "zed", "13" });
		entry.GetThirdRows().Add(new[] { "amy", "14" });
		return entry;
	}

	[Fact]
	public void WinnersBoardListsTheRecordedRounds()
	{
		WinnerBoard board = Get<BingoGame>().PlayHistory;
		board.entries.Add(Entry("R10", "ana"));
		board.entries.Add(Entry("R9", "bia"));

		board.Show();

		// R10 was added first but is expected second, so the last added entry is shown first; the
		// unused third slot stays empty.
		Assert.Equal(new[] { "R9", "R10", "" }, board.Names.Select(n => n.text));
		Assert.Equal("1/2/2026", board.DataLabels[0].text);
		Assert.Equal("10hR9", board.Subtitles[0].text);
		Assert.Equal("bia", board.FirstValues[0].text);
		Assert.Equal("11", board.FirstLabels[0].text);
		// Index 1 is the R10 entry; ThirdValues[1] is expected to be zed, the first of its two
		// third rows, not amy.
		Assert.Equal("ana", board.SecondValues[1].text);
		Assert.Equal("zed", board.ThirdValues[1].text);

		board.Hide();
		Assert.Equal(string.Empty, board.Names[0].text);
	}

	private static BingoCard Winner(string player, int number)
	{
		BingoCard card = new BingoCard();
		card.PlayerName = player;
		card.CardNumber = number;
		for (int i = 0; i < 15; i++)
		{
			card.Numbers[i] = i + 1;
			// Cells 0 to 4 are marked, so cell 4 is the last one in the mark color and cell 5 the
			// first left black.
			card.Marked[i] = i < 5;
		}
		return card;
	}

	[Fact]
	public void ResultPanelShowsOneTwoOrManyWinningCards()
	{
		BattleResultPanel result = Get<BingoGame>().ResultTable;
		result.SelectedName = "50.00";

		result.ShowResult(new[] { Winner("ana", 7) }, 0, 23f);
		Assert.True(result.gameObject.activeSelf);
		// Index 0 picks portrait 0 here, while index 3 later picks portrait 2.
		Assert.Equal("GyA=" + LocalizedText.GetLocalizedText50(), result.TitleText.text);
		Assert.Same(result.PortraitSprites[0], result.PortraitRenderer.sprite);
		Assert.Equal("ana", result.PrimaryEnemyView.PlayerText.text);
		Assert.Equal("7", result.PrimaryEnemyView.NumberText.text);
		Assert.Equal("50.00", result.PrimaryEnemyView.LabelText.text);
		Assert.Equal("15", result.PrimaryEnemyView.Cells[14].text);
		Assert.Equal(result.PrimaryEnemyView.MarkColor, result.PrimaryEnemyView.Cells[4].color);
		Assert.Equal(Color.black, result.PrimaryEnemyView.Cells[5].color);

		result.ShowResult(new[] { Winner("ana", 7), Winner("bia", 8) }, 1, 23f);
		Assert.Equal("GCA=" + LocalizedText.GetLocalizedText51(), result.TitleText.text);
		Assert.Equal("bia", result.EnemyViews[1].PlayerText.text);

		// Eight winners switch the panel to its list: each card is cloned from the hidden template
		// into ListContainer, which is why its children are read and the template must stay
		// inactive.
		result.ShowResult(Enumerable.Range(1, 8).Select(n => Winner("p" + n, n)).ToArray(), 3, 23f);
		CardView[] spawned = result.ListContainer.transform.Cast<Transform>().Select(t => t.GetComponent<CardView>()).ToArray();
		Assert.Equal("8Cg==" + LocalizedText.GetLocalizedText51(), result.TitleText.text);
		Assert.Same(result.PortraitSprites[2], result.PortraitRenderer.sprite);
		Assert.True(result.ListContainer.activeSelf);
		Assert.Equal(8, spawned.Length);
		Assert.Equal("p8", spawned[7].PlayerText.text);
		Assert.True(spawned.All(v => v.gameObject.activeSelf));
		Assert.False(result.EnemyViewTemplate.gameObject.activeSelf);
	}

	[Fact]
	public void RankingRowsShowMissingNumbersAndBadges()
	{
		RowList rows = Get<BingoGame>().CardDealer;

		rows.ShowItems(new[]
		{
			new RowData { Title = "ana 1", Values = new[] { "5", "7", "9" }, Badge = 0 },
			new RowData { Title = "bia 2", Values = new[] { "3", "4" }, Badge = 2 }
		}, -1);

		Assert.Equal("ANA 1", rows.Rows[0].TitleText.text);
		// Three values give four active cells: the values plus one more, whose text is checked
		// below.
		Assert.Equal(new[] { true, true, true, true, false }, rows.Rows[0].Cells.Select(c => c.gameObject.activeSelf));
		Assert.Equal("9", rows.Rows[0].Cells[2].Label.text);
		Assert.Equal("oFU=", rows.Rows[0].Cells[3].Label.text);
		Assert.Equal("uk4=", rows.Rows[1].Cells[2].Label.text);
		Assert.Equal(Color.white, rows.Rows[1].Cells[0].Marker.color);
		// The failed Invoke is seen only through the engine's log line.
		Assert.True(Logged("Trying to Invoke method: ScoreRow. couldn't be called."));
		Assert.False(rows.Rows[2].gameObject.activeSelf);

		rows.ShowItems(new[] { new RowData { Title = "dan", Values = new[] { "1", "2", "3", "4", "5" }, Badge = 255 } }, 0);
		// Five values still give four active cells, so four is the most shown.
		Assert.Equal(new[] { true, true, true, true, false }, rows.Rows[0].Cells.Select(c => c.gameObject.activeSelf));

		rows.ShowItems(new[] { new RowData { Title = "cid", Values = new[] { "8" }, Badge = 1 } }, 1);
		// One value with a second argument of 1 shows a single cell and no extra one, and the row
		// used by the previous call is hidden again.
		Assert.Equal(new[] { true, false, false, false, false }, rows.Rows[0].Cells.Select(c => c.gameObject.activeSelf));
		Assert.False(rows.Rows[1].gameObject.activeSelf);
	}
}
