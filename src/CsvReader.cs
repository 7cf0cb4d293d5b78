/*
 * Parses one line per call into a reused NamedStringList. The raw line is stored as the record's
 * name, then split on commas. Existing slots are overwritten, new ones appended and leftovers
 * removed, so Count ends up equal to the field count. A field that starts with a quote runs to the
 * closing quote and then goes through a StringTable.efe replacement; any text after the closing
 * quote, up to the next comma, is dropped. Since each call reads one line, no field spans lines.
 */
using System;
using System.IO;
using System.Linq;

public sealed class CsvReader : System.IO.StreamReader
{
    public CsvReader(System.IO.Stream stream) : base(stream) {}

    public CsvReader(string path) : base(path) {}

    public bool ReadRecord(NamedStringList record)
    {
        record.Name(this.ReadLine());
        // ReadLine returns null at end of stream; the fields then keep their previous contents.
        if (record.Name() == null)
        {
            return false;
        }
        int position = 0;
        int fieldIndex = 0;
        // Uses <= so that an empty line, or one ending in a comma, still yields a final empty
        // field.
        while (position <= record.Name().Length)
        {
            string field;
            if (position < record.Name().Length && record.Name()[position] == '"')
            {
                position++;
                int start = position;
                while (position < record.Name().Length)
                {
                    if (record.Name()[position] == '"')
                    {
                        position++;
                        // For a quote followed by another quote, both are skipped and the scan
                        // goes on. A lone quote steps back onto itself, so the substring ends
                        // before it. With `"x,y",z` the first field is x,y and the next is z.
                        if (position >= record.Name().Length || record.Name()[position] != '"')
                        {
                            position--;
                            break;
                        }
                    }
                    position++;
                }
                field = record.Name().Substring(start, position - start);
                field = field.Replace(StringTable.efe(805523535), StringTable.efe(805523526));
            }
            else
            {
                int start = position;
                while (position < record.Name().Length && record.Name()[position] != ',')
                {
                    position++;
                }
                field = record.Name().Substring(start, position - start);
            }
            // Slots are overwritten rather than cleared, so the record's list is reused across
            // calls.
            if (fieldIndex < record.Count)
            {
                record[fieldIndex] = field;
            }
            else
            {
                record.Add(field);
            }
            fieldIndex++;
            while (position < record.Name().Length && record.Name()[position] != ',')
            {
                position++;
            }
            // Consumes the comma, or steps past the end when none is left, so "a," gives two
            // fields and an empty line gives one empty field.
            position++;
        }
        // Drops fields left over from a longer earlier line.
        while (record.Count > fieldIndex)
        {
            record.RemoveAt(fieldIndex);
        }
        return true;
    }
}
