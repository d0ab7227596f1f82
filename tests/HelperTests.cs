/*
 * Checks the small stand-alone helpers, one group per test: date bounds and Unix timestamps,
 * DataTable building, file reading and writing, typed string comparison, header trimming and
 * query-string building, plus image provider lookup and the property collection. Each test builds
 * its own input inline, so the tests share no state. The one that changes
 * Environment.CurrentDirectory restores it in a finally block, because that setting is
 * process-wide.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using FentaZa.Common;
using melberel;
using Xunit;

namespace FentaZa.Tests
{
    public class HelperTests
    {
        [Fact]
        public void DatesGiveDayAndMonthBoundsTimestampsAndRanges()
        {
            // A leap-year February, so the month's upper bound must land on the 29th; the
            // milliseconds show that the bounds drop the time part.
            DateTime t = new DateTime(2024, 2, 10, 13, 14, 15, 16);
            Assert.Equal(new DateTime(2024, 2, 1), DateTimeHelper.GetMinValueOfMonth(t));
            // Upper bounds are the last millisecond of the period, 23:59:59.999, not midnight of
            // the next one.
            Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59, 999), DateTimeHelper.GetMaxValueOfMonth(t));
            Assert.Equal(new DateTime(2024, 2, 10), DateTimeHelper.GetMinValueOfDay(t));
            Assert.Equal(new DateTime(2024, 2, 10, 23, 59, 59, 999), DateTimeHelper.GetMaxValueOfDay(t));

            // The instant is built in UTC and turned local, so the conversions must undo the local
            // offset to give exactly 1400000000 seconds, and that times 1000 in milliseconds, on
            // any machine.
            DateTime local = new DateTime(2014, 5, 13, 16, 53, 20, DateTimeKind.Utc).ToLocalTime();
            Assert.Equal(1400000000, DateTimeHelper.ToUnixTimeStamp(local));
            Assert.Equal(1400000000000, DateTimeHelper.ToTimeStampMilliseconds(local));
            // Going back, both converters return local time equal to the starting value.
            Assert.Equal(local, DateTimeHelper.GetDateTimeFromUnixTimeStamp(1400000000));
            Assert.Equal(local, DateTimeHelper.GetDateTimeFromMilliseconds(1400000000000));

            // GetDtStr(n) is the range from n days ago to yesterday, each as yyyy-MM-dd joined by
            // two dots; n = 0 gives yesterday to yesterday.
            Func<int, string> day = d => DateTime.Now.AddDays(-d).ToString("yyyy-MM-dd");
            Assert.Equal(day(7) + ".." + day(1), DateTimeHelper.GetDtStr(7));
            Assert.Equal(day(30) + ".." + day(1), DateTimeHelper.GetDtStr(30));
            Assert.Equal(day(1) + ".." + day(1), DateTimeHelper.GetDtStr(0));
        }

        /// <summary>
        /// Property order, string then int, sets the column order of the table built below.
        /// </summary>
        class Row
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        class NullableRow
        {
            public int? Count { get; set; }
        }

        [Fact]
        public void TablesGetMissingColumnsAndAreMadeFromLists()
        {
            DataTable table = new DataTable();
            table.Columns.Add("a", typeof(int));

            // The list mixes an ASCII comma and a full-width comma and ends with an empty entry.
            // Column a already exists and is kept, b and c are added as string columns, and the
            // same table is returned.
            Assert.Same(table, DataTableHelper.AddNonExistColumns(table, "a,b，c,"));
            Assert.Equal(new[] { "a", "b", "c" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(typeof(string), table.Columns["c"].DataType);

            DataTable rows = DataTableHelper.ToDataTable<Row>(new List<Row> { new Row { Name = "x", Count = 2 }, new Row { Name = "y" } });
            Assert.Equal(new[] { typeof(string), typeof(int) }, rows.Columns.Cast<DataColumn>().Select(c => c.DataType));
            // The second row never set Count, so it carries the int default 0.
            Assert.Equal(new object[] { "x", 2, "y", 0 }, rows.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));

            DataTable nullable = DataTableHelper.ToDataTable<NullableRow>(new List<NullableRow> { new NullableRow { Count = 2 }, new NullableRow() });
            Assert.Equal(typeof(int), nullable.Columns["Count"].DataType);
            // A null Count becomes DBNull.Value, and the column is typed int, not int?.
            Assert.Equal(new object[] { 2, DBNull.Value }, nullable.Rows.Cast<DataRow>().Select(r => r["Count"]));
        }

        [Fact]
        public void FilesAreWrittenIntoNewFoldersReadAndDeleted()
        {
            // Neither the random folder nor its sub folder exists yet, so WriteTextFile must
            // create both.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "sub", "a.txt");

            FileHelper.WriteTextFile(file, "第一行\r\n第二行");

            // The file holds the text's bytes in Encoding.Default with no byte order mark.
            Assert.Equal(Encoding.Default.GetBytes("第一行\r\n第二行"), File.ReadAllBytes(file));
            Assert.Equal("第一行", FileHelper.ReadFirstLine(file));
            Assert.Equal("第一行\r\n第二行", FileHelper.ReadTextFile(file));

            // Files another reader holds open, sharing only reading, are read all the same.
            string cwd = Environment.CurrentDirectory;
            // GetSoftName returns the first line of a file named name in the current directory, so
            // the file is copied there and the test switches into that folder.
            Environment.CurrentDirectory = Path.GetDirectoryName(file);
            try
            {
                File.Copy(file, "name");
                // Both files are held open for reading with FileShare.Read, so the helpers below
                // succeed only if they ask for read access and share reading.
                using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (new FileStream("name", FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Assert.Equal("第一行", FileHelper.ReadFirstLine(file));
                    Assert.Equal("第一行\r\n第二行", FileHelper.ReadTextFile(file));
                    Assert.Equal("第一行", CommonHelper.GetSoftName());
                }
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            FileHelper.TryDeleteFile(file);
            Assert.False(File.Exists(file));
            // A second delete of the missing file must not throw, and reading it gives null.
            FileHelper.TryDeleteFile(file);
            Assert.Null(FileHelper.ReadFirstLine(file));
            Assert.Null(FileHelper.ReadTextFile(file));
        }

        [Fact]
        public void ComparersCompareAsTheirTypeAndTakeUnparsableTextAsTheLeast()
        {
            // As numbers 10 is above 9; as strings it is below, since '1' sorts before '9'.
            Assert.True(StringComparer2.CompareAsInt32("10", "9") > 0);
            Assert.True(StringComparer2.CompareAsString("10", "9") < 0);
            // The first value is outside Int32 range, so only the Int64 comparer can order it.
            Assert.True(StringComparer2.CompareAsInt64("9999999999", "10") > 0);
            Assert.True(StringComparer2.CompareAsDecimal("1.5", "1.25") > 0);
            Assert.True(StringComparer2.CompareAsDateTime("2020-01-10", "2020-01-02") > 0);
            // Text that does not parse, an empty string included, sorts below any parsed value,
            // even a negative one.
            Assert.True(StringComparer2.CompareAsInt32("abc", "-1") < 0);
            Assert.True(StringComparer2.CompareAsInt64("abc", "-1") < 0);
            Assert.True(StringComparer2.CompareAsDecimal("", "-1.5") < 0);
        }

        [Fact]
        public void HeaderNamesLoseOuterWhitespaceAndNul()
        {
            // Tab, space, NUL, CR and LF go from both ends; the inner space stays.
            Assert.Equal("Set Cookie", HttpHeaderHelper.TrimCharacter("\t Set Cookie\0\r\n"));
            Assert.Null(HttpHeaderHelper.TrimCharacter(null));
        }

        [Fact]
        public void ParametersEncodeValuesOnlyAndARepeatedKeyReplaces()
        {
            HttpParameterBuilder builder = new HttpParameterBuilder(Encoding.GetEncoding("gbk"));
            Assert.Equal("", builder.ToString());

            // The space becomes + and each character its GBK bytes in lower-case hex.
            builder.AddParameter("q", "小 店");
            // The true flag sends %E4 as given, without encoding it again.
            builder.AddParameter("raw", "%E4", true);
            builder.AddParameter("n", "1");
            // Adding n again replaces its earlier value 1, and the & in the new value is escaped
            // to %26.
            builder.AddParameter("n", "a&b");

            Assert.Equal("q=%d0%a1+%b5%ea&raw=%E4&n=a%26b", builder.ToString());
        }

        /// <summary>
        /// Supports only the small size but returns its one image whatever size is asked.
        /// </summary>
        class Provider : IImageProvider
        {
            public readonly Image Image = new Bitmap(1, 1);

            public bool IsImageSupported(ImageSize size) { return size == ImageSize.Small; }

            public Image GetImage(ImageSize size) { return Image; }
        }

        [Fact]
        public void ImageProvidersAreFoundByKey()
        {
            Provider provider = new Provider();
            IMultipleImageProvider images = new ImageProviderCollection { { "logo", provider } };

            Assert.True(images.IsImageSupported("logo", ImageSize.Small));
            Assert.False(images.IsImageSupported("logo", ImageSize.Large));
            // An unknown key answers false.
            Assert.False(images.IsImageSupported("other", ImageSize.Small));
            Assert.Same(provider.Image, images.GetImage("logo", ImageSize.Small));
            Assert.Throws<NullReferenceException>(() => images.GetImage("other", ImageSize.Small));
            Assert.Equal(1, images.ImageProviderCount);
        }

        /// <summary>
        /// Name can be read and written, Size only read and Secret only written, one for each
        /// filter case below.
        /// </summary>
        class Sample
        {
            public string Name { get; set; }
            public int Size { get { return 0; } }
            public int Secret { set { } }
        }

        /// <summary>
        /// Same name as Sample.Name apart from case, for the duplicate checks.
        /// </summary>
        class Other
        {
            public int name { get; set; }
        }

        [Fact]
        public void ObjectPropertiesAreKeyedByNameAndFilteredByAccess()
        {
            // true makes lookups, removal and duplicate checks ignore case.
            ObjectPropertyCollection props = new ObjectPropertyCollection(true);
            foreach (var p in typeof(Sample).GetProperties())
                props.Add(new ObjectProperty(p));
            Func<IEnumerator<ObjectProperty>, string> names = e => { var s = new List<string>(); while (e.MoveNext()) s.Add(e.Current.Name); return string.Join(",", s); };

            Assert.Same(props["Name"], props["NAME"]);
            Assert.Null(props["missing"]);
            // By these results, the first argument filters on whether a property can be written
            // and the second on whether it can be read. null skips that filter, and matches keep
            // the order they were added.
            Assert.Equal("Name,Size,Secret", names(props.GetEnumerator(null, null)));
            Assert.Equal("Name", names(props.GetEnumerator(true, true)));
            Assert.Equal("Name,Secret", names(props.GetEnumerator(true, null)));
            Assert.Equal("Size", names(props.GetEnumerator(false, null)));
            Assert.Equal("Name,Size", names(props.GetEnumerator(null, true)));

            // Names is a live view and reflects the removal made after it was taken.
            ICollection<string> live = props.Names;
            Assert.True(props.Remove("size"));
            Assert.Equal(new[] { "Name", "Secret" }, live);

            // Ignoring case, a name that differs only in case is refused with its own message,
            // an exact repeat by the dictionary; minding case, both may stand.
            Exception caseOnly = Assert.Throws<Exception>(() => props.Add(new ObjectProperty(typeof(Other).GetProperty("name"))));
            Assert.Equal("在忽略大小写模式下出现仅大小写不同的重复名称", caseOnly.Message);
            Assert.Throws<ArgumentException>(() => props.Add(new ObjectProperty(typeof(Sample).GetProperty("Name"))));
            // With case minded, Name and name are separate keys, and NAME matches neither.
            ObjectPropertyCollection exact = new ObjectPropertyCollection(false);
            exact.Add(new ObjectProperty(typeof(Sample).GetProperty("Name")));
            exact.Add(new ObjectProperty(typeof(Other).GetProperty("name")));
            Assert.Equal(2, exact.Count);
            Assert.Null(exact["NAME"]);
        }
    }
}
