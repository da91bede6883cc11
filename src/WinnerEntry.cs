/*
 * Holds one winner's name, data text and subtitle, plus three lists of string arrays that
 * WinnerBoard reads as value (element 0) and label (element 1) pairs.
 */
using System.Collections.Generic;

public class WinnerEntry
{
	/// <summary>
	/// Starts all three lists empty, so the getters return non-null lists until a setter replaces
	/// them.
	/// </summary>
	public WinnerEntry()
	{
		this.SetFirstRows(new List<string[]>());
		this.SetSecondRows(new List<string[]>());
		this.SetThirdRows(new List<string[]>());
	}

	public string GetName()
	{
		return this.name;
	}

	public void SetName(string value)
	{
		this.name = value;
	}

	public string data
	{
		get
		{
			return this.dataText;
		}
		set
		{
			this.dataText = value;
		}
	}

	public string GetSubtitle()
	{
		return this.subtitle;
	}

	public void SetSubtitle(string value)
	{
		this.subtitle = value;
	}

	public List<string[]> GetFirstRows()
	{
		return this.firstRows;
	}

	/// <summary>
	/// Stores the list passed in, so later changes to that list show up here.
	/// </summary>
	public void SetFirstRows(List<string[]> rows)
	{
		this.firstRows = rows;
	}

	public List<string[]> GetSecondRows()
	{
		return this.secondRows;
	}

	public void SetSecondRows(List<string[]> rows)
	{
		this.secondRows = rows;
	}

	public List<string[]> GetThirdRows()
	{
		return this.thirdRows;
	}

	public void SetThirdRows(List<string[]> rows)
	{
		this.thirdRows = rows;
	}

	private string name;

	private string dataText;

	private string subtitle;

	private List<string[]> firstRows;

	private List<string[]> secondRows;

	private List<string[]> thirdRows;
}
