/// <summary>
/// A MessagePopup subtype that adds nothing, so it behaves the same way.
/// </summary>
public class DialogPopup : MessagePopup
{
}
