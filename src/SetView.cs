/// <summary>
/// The settings panel's view; it adds nothing to BaseView.
/// </summary>
public class SetView : BaseView
{
}
