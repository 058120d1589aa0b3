/// <summary>
/// Holds the car count and publishes the newest instance in the static Instance.
/// </summary>
public class CarManager
{
    public static CarManager Instance;

    public int CarCount;

    public CarManager(int carCount)
    {
        Instance = this;
        CarCount = carCount;
    }
}
