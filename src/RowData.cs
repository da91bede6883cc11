/// <summary>
/// Holds one row's cell values, badge index and title for RowList.ShowItems.
/// </summary>
public class RowData {
	public string[] Values { get; set; }
	public int Badge { get; set; }
	public string Title { get; set; }
}
