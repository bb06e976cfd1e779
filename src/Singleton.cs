/// <summary>
/// Lazily creates one T with new() on the first Instance read, and the setter can replace it.
/// </summary>
public abstract class Singleton<T> where T : class ,new()
{
    private static T _instance;

    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new T();
            }
            return _instance;
        }
        set { _instance = value; }
    }
}
