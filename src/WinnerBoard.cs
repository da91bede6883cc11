/*
 * Shows up to Names.Length winner entries as board rows, each with three value and label pairs.
 * OnEnable clears the rows, sorts entries by name in descending order, shows each entry's first
 * pairs and starts a repeating call. proximoGanhador advances per-row indices to show the next
 * pair in each list, and OnDisable cancels invokes and clears the rows. The label arrays run in
 * parallel with Names, and row i always shows entries[i] after sorting.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WinnerBoard : MonoBehaviour
{
	public void Hide()
	{
		base.gameObject.SetActive(false);
	}

	public void Show()
	{
		base.gameObject.SetActive(true);
	}

	private void OnEnable()
	{
		// Every label array must have at least Names.Length elements, since all of them are
		// indexed by the same row.
		for (int i = 0; i < this.Names.Length; i++)
		{
			this.Names[i].text = string.Empty;
			this.DataLabels[i].text = string.Empty;
			this.FirstLabels[i].text = string.Empty;
			this.SecondLabels[i].text = string.Empty;
			this.ThirdLabels[i].text = string.Empty;
			this.Subtitles[i].text = string.Empty;
			this.FirstValues[i].text = string.Empty;
			this.SecondValues[i].text = string.Empty;
			this.ThirdValues[i].text = string.Empty;
		}
		int row = 0;
		// Compares b to a, so names sort in descending order. entries is sorted in place and
		// proximoGanhador reads entries[i] in that order, so the list must stay unchanged while
		// the board is enabled.
		this.entries.Sort((WinnerEntry a, WinnerEntry b) => b.GetName().CompareTo(a.GetName()));
		// Each array has one slot per board row for the current position in the entry's first,
		// second or third list; there are 12 slots.
		this.firstIndices = new int[12];
		this.secondIndices = new int[12];
		this.thirdIndices = new int[12];
		// With fewer entries than rows, only those rows are filled and the rest stay empty;
		// otherwise the first Names.Length entries are shown. An equal count takes the second
		// branch with the same result.
		if (this.entries.Count < this.Names.Length)
		{
			foreach (WinnerEntry entry in this.entries)
			{
				this.Names[row].text = entry.GetName();
				this.DataLabels[row].text = entry.data;
				this.Subtitles[row].text = entry.GetSubtitle();
				// Each entry's lists need at least one array: element 1 goes to the label and
				// element 0 goes to the value.
				this.FirstLabels[row].text = entry.GetFirstRows()[0][1];
				this.SecondLabels[row].text = entry.GetSecondRows()[0][1];
				this.ThirdLabels[row].text = entry.GetThirdRows()[0][1];
				this.FirstValues[row].text = entry.GetFirstRows()[0][0];
				this.SecondValues[row].text = entry.GetSecondRows()[0][0];
				this.ThirdValues[row].text = entry.GetThirdRows()[0][0];
				this.firstIndices[row] = 0;
				this.secondIndices[row] = 0;
				this.thirdIndices[row] = 0;
				row++;
			}
		}
		else
		{
			for (int j = 0; j < this.Names.Length; j++)
			{
				WinnerEntry entry = this.entries[j];
				this.Names[j].text = entry.GetName();
				this.DataLabels[j].text = entry.data;
				this.Subtitles[j].text = entry.GetSubtitle();
				this.FirstLabels[j].text = entry.GetFirstRows()[0][1];
				this.SecondLabels[j].text = entry.GetSecondRows()[0][1];
				this.ThirdLabels[j].text = entry.GetThirdRows()[0][1];
				this.FirstValues[j].text = entry.GetFirstRows()[0][0];
				this.SecondValues[j].text = entry.GetSecondRows()[0][0];
				this.ThirdValues[j].text = entry.GetThirdRows()[0][0];
				this.firstIndices[j] = 0;
				this.secondIndices[j] = 0;
				this.thirdIndices[j] = 0;
			}
		}
		// Starts a repeating invoke, first after 5 s and then every 5 s, which OnDisable's
		// CancelInvoke stops.
		base.InvokeRepeating(LiteralText.brm(""), 5f, 5f);
	}

	private void proximoGanhador()
	{
		int row = 0;
		if (this.entries.Count < this.Names.Length)
		{
			foreach (WinnerEntry entry in this.entries)
			{
				// Each index wraps independently: with 3 pairs it goes 0, 1, 2, 0, and with 1 pair
				// it stays 0.
				if (this.firstIndices[row] + 1 < entry.GetFirstRows().Count)
				{
					this.firstIndices[row]++;
				}
				else
				{
					this.firstIndices[row] = 0;
				}
				if (this.secondIndices[row] + 1 < entry.GetSecondRows().Count)
				{
					this.secondIndices[row]++;
				}
				else
				{
					this.secondIndices[row] = 0;
				}
				if (this.thirdIndices[row] + 1 < entry.GetThirdRows().Count)
				{
					this.thirdIndices[row]++;
				}
				else
				{
					this.thirdIndices[row] = 0;
				}
				this.FirstLabels[row].text = entry.GetFirstRows()[this.firstIndices[row]][1];
				this.SecondLabels[row].text = entry.GetSecondRows()[this.secondIndices[row]][1];
				this.ThirdLabels[row].text = entry.GetThirdRows()[this.thirdIndices[row]][1];
				this.FirstValues[row].text = entry.GetFirstRows()[this.firstIndices[row]][0];
				this.SecondValues[row].text = entry.GetSecondRows()[this.secondIndices[row]][0];
				this.ThirdValues[row].text = entry.GetThirdRows()[this.thirdIndices[row]][0];
				row++;
			}
			return;
		}
		for (int i = 0; i < this.Names.Length; i++)
		{
			WinnerEntry entry = this.entries[i];
			if (this.firstIndices[i] + 1 < entry.GetFirstRows().Count)
			{
				this.firstIndices[i]++;
			}
			else
			{
				this.firstIndices[i] = 0;
			}
			if (this.secondIndices[i] + 1 < entry.GetSecondRows().Count)
			{
				this.secondIndices[i]++;
			}
			else
			{
				this.secondIndices[i] = 0;
			}
			if (this.thirdIndices[i] + 1 < entry.GetThirdRows().Count)
			{
				this.thirdIndices[i]++;
			}
			else
			{
				this.thirdIndices[i] = 0;
			}
			this.FirstLabels[i].text = entry.GetFirstRows()[this.firstIndices[i]][1];
			this.SecondLabels[i].text = entry.GetSecondRows()[this.secondIndices[i]][1];
			this.ThirdLabels[i].text = entry.GetThirdRows()[this.thirdIndices[i]][1];
			this.FirstValues[i].text = entry.GetFirstRows()[this.firstIndices[i]][0];
			this.SecondValues[i].text = entry.GetSecondRows()[this.secondIndices[i]][0];
			this.ThirdValues[i].text = entry.GetThirdRows()[this.thirdIndices[i]][0];
		}
	}

	private void OnDisable()
	{
		// Cancels every pending invoke on this component, which stops the five-second repeating
		// call.
		base.CancelInvoke();
		for (int i = 0; i < this.Names.Length; i++)
		{
			this.Names[i].text = string.Empty;
			this.DataLabels[i].text = string.Empty;
			this.Subtitles[i].text = string.Empty;
			this.FirstValues[i].text = string.Empty;
			this.SecondValues[i].text = string.Empty;
			this.ThirdValues[i].text = string.Empty;
			this.FirstLabels[i].text = string.Empty;
			this.SecondLabels[i].text = string.Empty;
			this.ThirdLabels[i].text = string.Empty;
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}

	public UnityEngine.UI.Text[] Names;

	public UnityEngine.UI.Text[] DataLabels;

	public UnityEngine.UI.Text[] FirstLabels;

	public UnityEngine.UI.Text[] SecondLabels;

	public UnityEngine.UI.Text[] ThirdLabels;

	public UnityEngine.UI.Text[] Subtitles;

	public UnityEngine.UI.Text[] FirstValues;

	public UnityEngine.UI.Text[] SecondValues;

	public UnityEngine.UI.Text[] ThirdValues;

	public List<WinnerEntry> entries = new List<WinnerEntry>();

	private int[] firstIndices;

	private int[] secondIndices;

	private int[] thirdIndices;
}
