namespace Ripple
{
    /// <summary>
    /// The main class.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        private static void Main(string[] args)
        {
            // The using block disposes the game once Run returns.
            using (Ripple game = new Ripple())
            {
                game.Run();
            }
        }
    }
}
