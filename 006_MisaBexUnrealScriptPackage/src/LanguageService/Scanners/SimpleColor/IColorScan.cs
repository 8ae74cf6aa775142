namespace MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor
{
    /// <summary>
    /// The colouring interface of a GPLEX /babel scanner, which GPLEX writes only into a
    /// stand-alone scanner: one line is set as the source, then GetNext returns its tokens, carrying
    /// the scanner state from line to line.
    /// </summary>
    interface IColorScan
    {
        void SetSource(string source, int offset);
        int GetNext(ref int state, out int start, out int end);
    }
}
