// The start: does the engine host's part for the game (comes with a later issue).
public static class Program
{
    public static int Main(string[] args)
    {
        return 0;
    }
}
