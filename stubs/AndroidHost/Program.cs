// Plays Android's part for the app: see README. Filled by the start issue.
namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args) => 0;
    }
}
