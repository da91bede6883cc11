public class JsonFormatOptions
{
	public string Label = null;

	public int Depth = 0;

	public bool Visible = false;

	public bool Compact = false;
}
