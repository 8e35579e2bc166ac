/*
 * Checks the library's helpers: the length-prefixed string format, the CRC, the text search,
 * decimal separators, the data and debug folders, settings saved to a file and the static timer.
 * Several of these helpers keep state per thread, per process or on disk. Each test that touches
 * such state restores it or deletes what it creates in finally or at its end.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Threading;
using Xunit;

namespace MelroTor.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void DravonixString_IsWrittenInWindows1251_AndReadBackWithSpacesCollapsed()
        {
            var stream = new MemoryStream();
            // The string is 7 + 2 + 2 + 3 + 6 = 20 characters. The writer puts a UInt16 length of
            // 20 first, then one byte per character, which makes 22 bytes.
            new BinaryWriter(stream).WriteDravonixString("Останов  по   защите");

            var bytes = stream.ToArray();
            Assert.Equal(20, BitConverter.ToUInt16(bytes, 0));
            Assert.Equal(22, bytes.Length);
            Assert.Equal(0xCE, bytes[2]); // 'О' in windows-1251

            stream.Position = 0;
            // Reading collapses each run of spaces into one space.
            Assert.Equal("Останов по защите", new BinaryReader(stream).ReadDravonixString());
        }

        [Fact]
        public void DravonixString_LongerThan1000_GivesThePlaceholder_AndTheNextStringReadsWhole()
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            // The first string has 1001 characters, one over the limit. The reader answers with
            // the placeholder but still reads past all of its bytes, as the whole "Пуск" read next
            // shows.
            writer.WriteDravonixString(new string('а', 1001));
            writer.WriteDravonixString("Пуск");
            stream.Position = 0;

            var reader = new BinaryReader(stream);
            Assert.Equal("Битая строка", reader.ReadDravonixString());
            Assert.Equal("Пуск", reader.ReadDravonixString());
        }

        [Fact]
        public void Crc16_GivesTheKnownCheckValue_AndFFFFForNoData()
        {
            var data = System.Text.Encoding.ASCII.GetBytes("123456789");

            // The extension and the (data, length) form are expected to agree. For no data, both
            // are expected to return 0xFFFF.
            Assert.Equal(0x4B37, data.CalcCrc16());
            Assert.Equal(0x4B37, DravonixTools.CalcCrc16(data, data.Length));
            Assert.Equal(0xFFFF, new byte[0].CalcCrc16());
            Assert.Equal(0xFFFF, DravonixTools.CalcCrc16(new byte[0], 0));
        }

        [Fact]
        public void Includes_NeedsEveryPart_InAnyCaseAndOrder()
        {
            // Every part must be found, in any letter case and in any order. A null string never
            // matches. With no parts, the empty string gives false while a non-empty one gives
            // true.
            Assert.True("Останов по защите".Includes("ЗАЩИТ", "останов"));
            Assert.False("Останов по защите".Includes("останов", "пуск"));
            Assert.False(((string)null).Includes("пуск"));
            Assert.False("".Includes());
            Assert.True("Пуск".Includes());
        }

        [Fact]
        public void CorrectDecimalSeparator_TurnsBothSeparatorsIntoTheCulturesOne()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
                // ru-RU uses a comma as its separator and the invariant culture uses a dot; either
                // separator in the input is turned into the current one.
                Assert.Equal("3,5", "3.5".CorrectDecimalSeparator());
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                Assert.Equal("3.5", "3,5".CorrectDecimalSeparator());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DataAndDebugFolders_AreCreated_TheDataOneWithATrailingBackslash()
        {
            var dataDir = DravonixTools.EnsureCreateDataDirectory("Tests");
            // The data folder lies under ApplicationDataDir in "Dravonix Reader" and is returned
            // with a trailing backslash, which is trimmed off for the Exists and Delete calls.
            Assert.Equal(Path.Combine(DravonixTools.ApplicationDataDir, "Dravonix Reader", "Tests") + "\\", dataDir);
            Assert.True(Directory.Exists(dataDir.TrimEnd('\\')));
            Directory.Delete(dataDir.TrimEnd('\\'));

            var current = Environment.CurrentDirectory;
            var temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try
            {
                // The debug folder is made in the current directory, so the test points the
                // current directory at a new temporary folder and then restores it.
                Environment.CurrentDirectory = temp;
                Assert.Equal(Path.Combine(temp, "DebugInfo"), DravonixTools.EnsureCreateDebugInfoDirectory());
                Assert.True(Directory.Exists(Path.Combine(temp, "DebugInfo")));
            }
            finally
            {
                Environment.CurrentDirectory = current;
                Directory.Delete(temp, true);
            }
        }

        [DataContract]
        public class TestSettings
        {
            [DataMember]
            public string ArchiveFolder { get; set; } = "нет";
        }

        [Fact]
        public void Settings_AreSavedToTheReloadedPath_AndReadBack()
        {
            var path = Path.GetTempFileName();
            File.Delete(path);
            try
            {
                // A missing file leaves the defaults, but Save still goes to its path.
                DravonixApplicationSettings<TestSettings>.Reload(path);
                Assert.Equal("нет", DravonixApplicationSettings<TestSettings>.Instance.ArchiveFolder);
                DravonixApplicationSettings<TestSettings>.Instance.ArchiveFolder = "c:\\Архивы";
                DravonixApplicationSettings<TestSettings>.Save();

                DravonixApplicationSettings<TestSettings>.Reset();
                Assert.Equal("нет", DravonixApplicationSettings<TestSettings>.Instance.ArchiveFolder);
                DravonixApplicationSettings<TestSettings>.Reload(path);
                Assert.Equal("c:\\Архивы", DravonixApplicationSettings<TestSettings>.Instance.ArchiveFolder);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void TimeMeter_AddsUpRecords_AndRefusesASecondStart()
        {
            // TimeMeter is static and shared, so it is reset before and after the test.
            TimeMeter.Reset();
            TimeMeter.StartRecord();
            Thread.Sleep(30);
            TimeMeter.StopRecord();
            TimeMeter.StartRecord();
            // A second StartRecord while a record is running is expected to throw.
            Assert.Throws<Exception>(() => TimeMeter.StartRecord());
            TimeMeter.StopRecord();

            Assert.True(TimeMeter.SumTime >= TimeSpan.FromMilliseconds(30));
            // Two records were stopped, so the average is the sum divided by 2 in ticks.
            Assert.Equal(TimeMeter.SumTime.Ticks / 2, TimeMeter.AverageTime.Ticks);
            TimeMeter.Reset();
            Assert.Equal(TimeSpan.Zero, TimeMeter.SumTime);
        }
    }
}
