using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using Ionic.Zip;

/// <summary>
/// The save-data format. Strings kept in the league file are stored encoded (UTF-8 as Base64) or
/// compressed (UTF-8, deflated, as Base64); each pair round-trips and passes null through. Files
/// are packed into and unpacked from zip archives, reporting progress to the worker when one is
/// given.
/// </summary>
public sealed class TextCodec
{
    private readonly BackgroundWorker worker;

    public TextCodec()
    {
    }

    public TextCodec(BackgroundWorker worker)
    {
        this.worker = worker;
    }

    public static string Encode(string text)
    {
        if (text == null)
        {
            return null;
        }
        return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
    }

    public static string Decode(string stored)
    {
        if (stored == null)
        {
            return null;
        }
        return Encoding.UTF8.GetString(Convert.FromBase64String(stored));
    }

    public static string Compress(string text)
    {
        if (text == null)
        {
            return null;
        }
        byte[] raw = Encoding.UTF8.GetBytes(text);
        using (MemoryStream output = new MemoryStream())
        {
            using (System.IO.Compression.DeflateStream deflate = new System.IO.Compression.DeflateStream(output, System.IO.Compression.CompressionMode.Compress, true))
            {
                deflate.Write(raw, 0, raw.Length);
            }
            return Convert.ToBase64String(output.ToArray());
        }
    }

    public static string Decompress(string stored)
    {
        if (stored == null)
        {
            return null;
        }
        using (MemoryStream input = new MemoryStream(Convert.FromBase64String(stored)))
        using (System.IO.Compression.DeflateStream inflate = new System.IO.Compression.DeflateStream(input, System.IO.Compression.CompressionMode.Decompress))
        using (StreamReader reader = new StreamReader(inflate, Encoding.UTF8))
        {
            return reader.ReadToEnd();
        }
    }

    /// <summary>
    /// Packs folder/fileName into a new archive at outputPath; the entry keeps the bare file
    /// name. An archive already at outputPath is replaced.
    /// </summary>
    public void ProcessArchive(string folder, string fileName, string outputPath)
    {
        using (ZipFile zip = new ZipFile())
        {
            zip.AddFile(Path.Combine(folder, fileName), string.Empty);
            zip.SaveProgress += OnSaveProgress;
            if (File.Exists(outputPath))
            {
                File.Delete(outputPath);
            }
            zip.Save(outputPath);
        }
    }

    /// <summary>
    /// Unpacks the archive folder/fileName into folder, overwriting files of the same names.
    /// </summary>
    public void ProcessArchive(string folder, string fileName)
    {
        using (ZipFile zip = ZipFile.Read(Path.Combine(folder, fileName)))
        {
            zip.ExtractProgress += OnExtractProgress;
            zip.ExtractAll(folder, ExtractExistingFileAction.OverwriteSilently);
        }
    }

    public void CompressFile(string folder, string fileName, string outputPath)
    {
        ProcessArchive(folder, fileName, outputPath);
    }

    public void ExtractFile(string folder, string fileName)
    {
        ProcessArchive(folder, fileName);
    }

    /// <summary>
    /// Adds filePath to the archive at archivePath under directoryInArchive (empty for the top
    /// level), creating the archive if needed and replacing an entry of the same name.
    /// </summary>
    public void AddFileToArchive(string filePath, string archivePath, string directoryInArchive)
    {
        using (ZipFile zip = File.Exists(archivePath) ? ZipFile.Read(archivePath) : new ZipFile())
        {
            zip.UpdateFile(filePath, directoryInArchive ?? string.Empty);
            zip.Save(archivePath);
        }
    }

    private void OnSaveProgress(object sender, SaveProgressEventArgs e)
    {
        if (e.EventType == ZipProgressEventType.Saving_EntryBytesRead && e.TotalBytesToTransfer > 0)
        {
            Report((int)(e.BytesTransferred * 100 / e.TotalBytesToTransfer));
        }
    }

    private void OnExtractProgress(object sender, ExtractProgressEventArgs e)
    {
        if (e.EventType == ZipProgressEventType.Extracting_EntryBytesWritten && e.TotalBytesToTransfer > 0)
        {
            Report((int)(e.BytesTransferred * 100 / e.TotalBytesToTransfer));
        }
    }

    private void Report(int percent)
    {
        if (worker != null && worker.WorkerReportsProgress)
        {
            worker.ReportProgress(Math.Max(0, Math.Min(100, percent)));
        }
    }
}
