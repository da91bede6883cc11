/// <summary>
/// Holds formatting settings, which default to a null label, index 0 and both flags off.
/// </summary>
public class JsonFormatOptions
{
	public string Label = null;

	public int StartIndex = 0;

	public bool Visible = false;

	public bool AllowTrailingText = false;
}
