/*
 * Keeps a card of 15 numbers as three groups of five, at indices 0–4, 5–9 and 10–14, with a mark
 * flag for each number. After each marked number it recomputes the row and full-card flags from
 * the marks. The scoring and hint methods read the same marks.
 */
using System.Collections.Generic;
using UnityEngine;

public class BingoCard : Object
{
	public string rodada;

	public int CardNumber;

	public int Position;

	public int[] Numbers = new int[15];

	public bool[] Marked = new bool[15];

	public string PlayerName;

	public int Prize;

	public bool EnableSound = true;

	public bool EnableAutoMark = true;

	public bool Row0HasFour;

	public bool Row1HasFour;

	public bool Row2HasFour;

	public bool Row0Complete;

	public bool Row1Complete;

	public bool Row2Complete;

	public bool CardFull;

	/// <summary>
	/// Marks every cell equal to the number. A number not on the card changes no mark, but the
	/// flags are still recomputed. Flags come only from Marked, so writing Marked directly leaves
	/// them stale until the next call.
	/// </summary>
	public void MarkNumber(int number)
	{
		for (int i = 0; i < 15; i++)
		{
			if (this.Numbers[i] == number)
			{
				this.Marked[i] = true;
			}
		}
		int first = this.CountMarks(0);
		int second = this.CountMarks(1);
		int third = this.CountMarks(2);
		this.Row0HasFour = first >= 4;
		this.Row1HasFour = second >= 4;
		this.Row2HasFour = third >= 4;
		this.Row0Complete = first == 5;
		this.Row1Complete = second == 5;
		this.Row2Complete = third == 5;
		this.CardFull = first + second + third == 15;
	}

	private int CountMarks(int group)
	{
		int count = 0;
		for (int i = group * 5; i < group * 5 + 5; i++)
		{
			if (this.Marked[i])
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Below stage 1 this gives the best group's count (0–5); otherwise the total (0–15). For
	/// example, group marks of 3, 5 and 2 give 5 at stage 0 and 10 at stage 1.
	/// </summary>
	public int GetScore(int stage)
	{
		if (stage < 1)
		{
			return System.Math.Max(this.CountMarks(0), System.Math.Max(this.CountMarks(1), this.CountMarks(2)));
		}
		return this.CountMarks(0) + this.CountMarks(1) + this.CountMarks(2);
	}

	public string[] GetRow1Numbers()
	{
		return this.GetUnmarkedInGroup(1);
	}

	/// <summary>
	/// The target is 4 marks for a negative stage, or 5 otherwise. Groups with no marks are
	/// skipped, ties keep the earlier group, and an unmarked card gives -1. For example, stage 0
	/// with marks 2, 4, 4 means missing 3, 1, 1, so the result is group 1.
	/// </summary>
	public int GetBestGroup(int stage)
	{
		int pattern = (stage < 0) ? 4 : 5;
		int best = -1;
		int bestMissing = int.MaxValue;
		for (int group = 0; group < 3; group++)
		{
			int marks = this.CountMarks(group);
			int missing = System.Math.Max(pattern - marks, 0);
			if (marks > 0 && missing < bestMissing)
			{
				best = group;
				bestMissing = missing;
			}
		}
		return best;
	}

	public string[] GetUnmarkedInGroup(int group)
	{
		return this.Unmarked(group * 5, group * 5 + 5);
	}

	public string[] GetUnmarkedNumbers()
	{
		return this.Unmarked(0, 15);
	}

	/// <summary>
	/// The range runs from "from" inclusive to "to" exclusive, giving unmarked numbers as decimal
	/// strings in card order.
	/// </summary>
	private string[] Unmarked(int from, int to)
	{
		List<string> numbers = new List<string>();
		for (int i = from; i < to; i++)
		{
			if (!this.Marked[i])
			{
				numbers.Add(this.Numbers[i].ToString());
			}
		}
		return numbers.ToArray();
	}
}
