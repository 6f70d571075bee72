// The start of each program: C# can't take the internal _SmallBasicProgram._Main as its entry point.
internal static class Start
{
    private static void Main()
    {
        _SmallBasicProgram._Main();
    }
}
