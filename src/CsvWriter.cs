/*
 * Writes a NamedStringList as one comma-joined line. Values containing a quote or a comma go
 * through a StringTable.efe replacement and format, which the reader reverses. The joined text is
 * also stored as the record's name, matching how CsvReader keeps the raw line.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

public sealed class CsvWriter : System.IO.StreamWriter
{
    public CsvWriter(System.IO.Stream stream) : base(stream) {}

    public CsvWriter(string path) : base(path) {}

    public void WriteRecord(NamedStringList record)
    {
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
        bool first = true;
        foreach (string value in record)
        {
            if (!first)
            {
                stringBuilder.Append(',');
            }
            first = false;
            // Each value must be non-null, because IndexOfAny is called on it.
            if (value.IndexOfAny(new char[]
            {
                '"',
                ','
            }) != -1)
            {
                stringBuilder.AppendFormat(StringTable.efe(805524414), value.Replace(StringTable.efe(805523526), StringTable.efe(805523535)));
            }
            else
            {
                stringBuilder.Append(value);
            }
        }
        record.Name(stringBuilder.ToString());
        this.WriteLine(record.Name());
    }
}
