namespace milaTor.Widget
{
    /// <summary>
    /// The single instance of T, made on first use.
    /// </summary>
    public class wSingleton<T> where T : class, new()
    {
        static T instance;

        public static T Instance
        {
            get { return instance ?? (instance = new T()); }
        }
    }
}
