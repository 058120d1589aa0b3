/// <summary>
/// The in-race view; it adds nothing to BaseView.
/// </summary>
public class GameView : BaseView
{
}
