/// <summary>
/// The car panel's view; it adds nothing to BaseView's event forwarding.
/// </summary>
public class CarsView : BaseView
{
}
