namespace tr.com.melvavik
{
    /// <summary>.NET start of the PAdES sample program: runs the Java-style App.main.</summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            tr.com.melvavik.signer.pades.App.main(args);
        }
    }
}
