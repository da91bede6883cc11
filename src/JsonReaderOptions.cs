/// <summary>
/// Holds three JSON reader switches, each false by default.
/// </summary>
public class JsonReaderOptions
{
	public bool AllowNonStringKeys = false;

	public bool RequireAllFields = false;

	public bool RejectExtraKeys = false;
}
