namespace PFS
{
    /// <summary>
    /// Scroll direction of ScrollingTextControl; Reverse bounces the text between the edges.
    /// </summary>
    public enum LogTextAlignment
    {
        RightToLeft,
        LeftToRight,
        Reverse
    }

    /// <summary>
    /// Vertical position of the text in ScrollingTextControl.
    /// </summary>
    public enum LogDisplayMode
    {
        TopCenter,
        MiddleCenter,
        BottomCenter
    }
}
