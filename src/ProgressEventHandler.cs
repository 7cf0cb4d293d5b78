/// <summary>
/// Raised by ProgressStream for each block read or written.
/// </summary>
public delegate void ProgressEventHandler(object sender, RecordEventArgs e);

/// <summary>
/// The direction of the bytes a ProgressStream event reports.
/// </summary>
public enum PlayerRecord
{
    Read,
    Write
}
