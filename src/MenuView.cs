/// <summary>
/// The main menu's view; it adds nothing to BaseView.
/// </summary>
public class MenuView : BaseView
{
}
