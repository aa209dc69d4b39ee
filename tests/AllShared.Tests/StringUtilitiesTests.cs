/*
 * Pins down the StringUtilities helpers: duplicate removal, lenient conversion of loose values,
 * random strings, file-name time stamps, GUID checks and normalising, and suffix handling. Each
 * theory row pairs an input with its exact expected output, so the rows serve as worked edge
 * cases. The culture test changes the current culture and puts it back before returning.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace AllShared.Tests
{
    public class StringUtilitiesTests
    {
        // Unique items
        [Theory]
        [InlineData(new[] { " Apple ", "apple", "Pineapple", "pear" }, false, new[] { "Apple", "Pineapple", "pear" })]
        [InlineData(new[] { " Apple ", "apple", "Pineapple", "pear" }, true, new[] { "Pineapple", "pear" })]
        public void UniqueItemsKeepsFirstTrimmedSpelling(string[] vItems, bool vExcludeSubstrings, string[] vExpected)
        {
            // Items are compared trimmed and ignoring case, and the first trimmed spelling is
            // kept, so " Apple " and "apple" become "Apple". With substrings excluded, "Apple" is
            // also dropped because it occurs inside "Pineapple", leaving "Pineapple" and "pear".
            Assert.Equal(vExpected, StringUtilities.UniqueItems(vItems, vExcludeSubstrings));
        }

        // Conversion
        [Fact]
        public void ConversionTreatsNullDBNullAndBooleanText()
        {
            // Null and DBNull both become zero or empty text, and the words True and False become
            // 1 and 0 rather than failing to parse.
            Assert.Equal(0m, StringUtilities.CDec2(null));
            Assert.Equal(0m, StringUtilities.CDec2(DBNull.Value));
            Assert.Equal(1m, StringUtilities.CDec2("True"));
            Assert.Equal(0m, StringUtilities.CDec2("False"));
            Assert.Equal(0, StringUtilities.CInt2(null));
            Assert.Equal(0, StringUtilities.CInt2(DBNull.Value));
            Assert.Equal(1, StringUtilities.CInt2("True"));
            Assert.Equal(0, StringUtilities.CInt2("False"));
            Assert.Equal("", StringUtilities.CStr2((object?)null));
            Assert.Equal("", StringUtilities.CStr2(DBNull.Value));
            Assert.Equal("12", StringUtilities.CStr2(12));
            var vGuid = Guid.NewGuid();
            Assert.Equal(vGuid.ToString(), StringUtilities.CStr2(vGuid));
        }

        [Theory]
        [InlineData("42", 42)]
        [InlineData("2.5", 0)]
        public void CInt2ParsesWholeNumbersOnly(string vText, int vExpected)
        {
            // Text with a fraction gives 0, not a rounded or truncated value, as the 2.5 row
            // shows.
            Assert.Equal(vExpected, StringUtilities.CInt2(vText));
        }

        [Theory]
        [InlineData("", "2.5", "2.5")]
        [InlineData("de-DE", "2,5", "2.5")]
        [InlineData("", "abc", "0")]
        public void CDec2ParsesInCurrentCulture(string vCulture, string vText, string vExpected)
        {
            // The culture is restored in finally, so a failed assertion cannot leak de-DE into
            // later tests. Under de-DE, "2,5" parses as 2.5, and text that does not parse gives 0.
            var vPrevious = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo(vCulture);
                Assert.Equal(decimal.Parse(vExpected, CultureInfo.InvariantCulture), StringUtilities.CDec2(vText));
            }
            finally
            {
                CultureInfo.CurrentCulture = vPrevious;
            }
        }

        // Random string and time stamp
        [Fact]
        public void GetRandomStringUsesOnlyValidCharacters()
        {
            var vText = StringUtilities.GetRandomString(50, "xyz");

            Assert.Equal(50, vText.Length);
            Assert.All(vText, pChar => Assert.Contains(pChar, "xyz"));
        }

        [Fact]
        public void DateTimeStampIsLocalTimeInFileNameFormat()
        {
            var vStamp = StringUtilities.DateTimeStamp();
            // Parsing the stamp back with the public format constant proves it follows that exact
            // format. The range check then requires local time that is not in the future and at
            // most a minute old.
            var vTime = DateTime.ParseExact(vStamp, StringUtilities.FormatDateTimeStamp, CultureInfo.InvariantCulture);

            Assert.InRange(DateTime.Now - vTime, TimeSpan.Zero, TimeSpan.FromMinutes(1));
            Assert.Empty(vStamp.Intersect(System.IO.Path.GetInvalidFileNameChars()));
        }

        // Guid
        [Theory]
        [InlineData("0f8fad5b-d9cb-469f-a165-70867728950e", true)]
        [InlineData("{0F8FAD5BD9CB469FA16570867728950E}", true)]
        [InlineData("0f8fad5b-d9cb-469f-a165-70867728950", false)]
        [InlineData(null, false)]
        public void IsGuidAcceptsOptionalBracesAndHyphens(string? vText, bool vExpected)
        {
            Assert.Equal(vExpected, StringUtilities.IsGuid(vText));
        }

        [Fact]
        public void ReadyGuidNormalizesEachInputKind()
        {
            var vGuid = Guid.NewGuid();

            Assert.True(StringUtilities.IsGuid(vGuid));
            Assert.False(StringUtilities.IsGuid(DBNull.Value));
            // String input keeps its braces and is upper-cased. Guid values give the upper-case
            // hyphenated form. Anything that is not a GUID, including null and DBNull, gives empty
            // text.
            Assert.Equal("{0F8FAD5BD9CB469FA16570867728950E}", StringUtilities.ReadyGuid("{0f8fad5bd9cb469fa16570867728950e}"));
            Assert.Equal("", StringUtilities.ReadyGuid("not a guid"));
            Assert.Equal(vGuid.ToString().ToUpper(), StringUtilities.ReadyGuid(vGuid));
            Assert.Equal(vGuid.ToString().ToUpper(), StringUtilities.ReadyGuid((object)vGuid));
            Assert.Equal("", StringUtilities.ReadyGuid(DBNull.Value));
            Assert.Equal("", StringUtilities.ReadyGuid((object?)null));
        }

        // Suffixes
        [Theory]
        [InlineData(@"C:\DIR", @"\", @"C:\DIR\")]
        [InlineData("file.TXT", ".txt", "file.TXT")]
        [InlineData("", ".txt", ".txt")]
        public void AppendIfNeededIgnoresCase(string? vText, string vSuffix, string vExpected)
        {
            // The suffix is added only when the text does not already end with it, ignoring case.
            // So "file.TXT" stays as it is, and empty text becomes the suffix alone.
            Assert.Equal(vExpected, StringUtilities.AppendIfNeeded(vText, vSuffix));
        }

        [Fact]
        public void AppendBackslashAddsBackslash()
        {
            Assert.Equal(@"C:\dir\", StringUtilities.AppendBackslash(@"C:\dir"));
        }

        [Theory]
        [InlineData("a//", "/", "a/")]
        [InlineData("file.TXT", ".txt", "file.TXT")]
        [InlineData(null, "/", "")]
        [InlineData("abc", "", "abc")]
        public void TrimTrailingRemovesOneCaseSensitiveSuffix(string? vText, string? vTrailing, string vExpected)
        {
            // Only one trailing occurrence is removed, and matching is case-sensitive. Null text
            // gives empty text, and an empty suffix leaves the text unchanged.
            Assert.Equal(vExpected, StringUtilities.TrimTrailing(vText, vTrailing));
        }
    }
}
