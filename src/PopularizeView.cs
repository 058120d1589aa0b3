/// <summary>
/// The promotion panel's view; it adds nothing to BaseView.
/// </summary>
public class PopularizeView : BaseView
{
}
