/*
 * Writes two records to a memory stream with CsvWriter, one of them ending in an empty field, and
 * expects CsvReader to return them field by field and then report no further record.
 */
using System.IO;
using Xunit;

namespace PFS.Tests
{
    public class CsvTests
    {
        // The import and export jobs write records with CsvWriter and read them back with CsvReader.
        [Fact]
        public void WrittenRecordsReadBackFieldByField()
        {
            MemoryStream stream = new MemoryStream();
            CsvWriter writer = new CsvWriter(stream);
            NamedStringList record = new NamedStringList { "1", "Smith", "QB", "" };
            writer.WriteRecord(record);
            writer.WriteRecord(new NamedStringList { "2", "Jones" });
            writer.Flush();

            // The stream is rewound here so that the reader sees the written bytes from their
            // start.
            stream.Position = 0;
            CsvReader reader = new CsvReader(stream);
            NamedStringList read = new NamedStringList();
            Assert.True(reader.ReadRecord(read));
            Assert.Equal(new[] { "1", "Smith", "QB", "" }, read);
            Assert.True(reader.ReadRecord(read));
            Assert.Equal(new[] { "2", "Jones" }, read);
            Assert.False(reader.ReadRecord(read));
        }
    }
}
