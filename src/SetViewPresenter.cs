/// <summary>
/// The presenter for SetView; ShowSeting only calls the base ShowPanel.
/// </summary>
public class SetViewPresenter : ViewPresenterMono<SetViewPresenter, SetView>
{
    public void ShowSeting()
    {
        ShowPanel();
    }
}
