/// <summary>
/// The presenter for CarsView; it keeps the base show, hide and empty Execute.
/// </summary>
public class CarsViewPresenter : ViewPresenterMono<CarsViewPresenter, CarsView>
{
}
