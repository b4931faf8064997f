namespace torbeniaGlobals
{
    /// <summary>
    /// The application's communication handle, created once by Globals.Instance and exposed as
    /// Globals.Instance.Communication.
    /// </summary>
    public class Communication
    {
        public Communication()
        {
        }
    }
}
