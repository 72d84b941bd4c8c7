namespace Utils
{
    /// <summary>
    /// One shared instance of T per process, made on first use.
    /// </summary>
    public class Singleton<T> where T : new()
    {
        private static T _instance;

        public static T getInstance()
        {
            if (_instance == null)
            {
                _instance = new T();
            }
            return _instance;
        }
    }
}
