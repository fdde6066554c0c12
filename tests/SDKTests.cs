/*
 * Exercises OneFile and Utils from the SDK. One test builds a real file in a fresh temporary
 * folder and checks the fields OneFile derives from it, along with its equality. A theory traces
 * GetFileSize across its unit boundaries. Another fixes the wording of ShowTime for ages from the
 * future back to years, and the last pins where "Others" falls in the sorted country list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using pGlyco.SDK;
using Xunit;

namespace pGlyco.Tests
{
    public class SDKTests
    {
        [Fact]
        public void OneFileDescribesAFileOnDisk()
        {
            // A GUID-named folder keeps runs from colliding and is deleted with its contents at
            // the end.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "sample.raw");
            // 1572864 bytes is 1.5 × 1024 × 1024, which the size text must show as "1.5 MB".
            File.WriteAllBytes(path, new byte[1572864]);
            File.SetLastWriteTime(path, DateTime.Now.AddDays(-3));

            OneFile file = new OneFile(path);

            Assert.Equal(path, file.full_path_);
            Assert.Equal("sample", file.short_name_);
            Assert.Equal(".raw", file.type_);
            Assert.Equal(1572864.0, file.file_size_);
            Assert.Equal("1.5 MB", file.str_file_size_);
            Assert.Equal("(3 days ago)", file.str_timespan_);
            // A separate instance for the same path compares equal, so OneFile equality goes by
            // value rather than by reference.
            Assert.Equal(file, new OneFile(path));
            File.WriteAllBytes(Path.Combine(dir, "other.raw"), new byte[1]);
            Assert.NotEqual(file, new OneFile(Path.Combine(dir, "other.raw")));
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// 1024 lands on 1 KB because GetFileSize tests with &gt;=. 512 stays below KB and keeps
        /// bytes, and the "0.##" format drops the decimals.
        /// </summary>
        [Theory]
        [InlineData(512.0, "512", " B", 512.0)]
        [InlineData(1024.0, "1", " KB", 1.0)]
        [InlineData(2621440.0, "2.5", " MB", 2.5)]
        [InlineData(1288490188.8, "1.2", " GB", 1.2)]
        public void GetFileSizeUsesTheLargestUnitReached(double bytes, string num, string unit, double scaled)
        {
            Utils.GetFileSize(ref bytes, out string str_num, out string str_unit);
            Assert.Equal(num, str_num);
            Assert.Equal(unit, str_unit);
            // Nine decimal places absorb the rounding left by dividing by the unit.
            Assert.Equal(scaled, bytes, 9);
        }

        [Fact]
        public void ShowTimeNamesTheAgeCoarsely()
        {
            string path = Path.GetTempFileName();
            OneFile file = new OneFile(path);
            File.Delete(path);
            DateTime now = DateTime.Now;
            Assert.Equal("not yet", file.ShowTime(now.AddMinutes(1)));
            Assert.Equal("30 seconds ago", file.ShowTime(now.AddSeconds(-30)));
            Assert.Equal("10 minutes ago", file.ShowTime(now.AddMinutes(-10)));
            Assert.Equal("3 hours ago", file.ShowTime(now.AddHours(-3)));
            Assert.Equal("yesterday", file.ShowTime(now.AddHours(-30)));
            Assert.Equal("10 days ago", file.ShowTime(now.AddDays(-10)));
            Assert.Equal("3 months ago", file.ShowTime(now.AddDays(-95)));
            Assert.Equal("2 years ago", file.ShowTime(now.AddDays(-800)));
        }

        [Fact]
        public void SortedCountriesHaveOthersAtTheDefaultIndex()
        {
            List<string> countries = new List<string>(File.ReadAllLines(Constants.PATH_COUNTRIES_));
            countries.Sort();
            Assert.Equal("Others", countries[41]);
        }
    }
}
