/*
 * Checks the string conversion extensions against fixed inputs: enum codes, birth dates, yes/no
 * words, German-format decimals and unsigned number strings, plus country codes converted through
 * the provider that XsdDataProviderTests shares. Most parse calls report through an out flag
 * whether the text was recognised, and the tests check that flag next to the returned value.
 */
using System;
using Common.Business.Lohn.Data.Contract;
using Common.Business.Lohn.Data.Extension;
using Xunit;

namespace Common.Business.Lohn.Data.Tests
{
    public class ExtensionTests
    {
        [Fact]
        public void ToEnum_ReadsNumericCodesNamesAndXmlEnumNames()
        {
            // A numeric code is accepted ("4" gives Item4) and "w" gives W; an empty text gives
            // Item and still counts as specified, while an unknown letter such as "Z" sets the
            // flag to false.
            Assert.Equal(LohnsteuerklasseSType.Item4, "4".ToEnum<LohnsteuerklasseSType>(out bool specified));
            Assert.True(specified);
            Assert.Equal(StaatsangehoerigkeitSType.Item423, "423".ToEnum<StaatsangehoerigkeitSType>(out specified));
            Assert.True(specified);
            Assert.Equal(GeschlechtSType.W, "w".ToEnum<GeschlechtSType>(out specified));
            Assert.Equal(GeschlechtSType.Item, "".ToEnum<GeschlechtSType>(out specified));
            Assert.True(specified);
            "Z".ToEnum<GeschlechtSType>(out specified);
            Assert.False(specified);
        }

        [Fact]
        public void ToEnumByXmlEnumAttribute_MatchesOnlyTheExactXmlEnumName()
        {
            // The XmlEnum name "1" matches, but the member name Item1 is not accepted by this
            // variant.
            Assert.Equal(KvSchluesselSType.Item1, "1".ToEnumByXmlEnumAttribute<KvSchluesselSType>(out bool specified));
            Assert.True(specified);
            "Item1".ToEnumByXmlEnumAttribute<KvSchluesselSType>(out specified);
            Assert.False(specified);
        }

        [Fact]
        public void ToGeburtsdatum_UnknownDayAndMonthIsFirstOfJanuary_ZeroDateIsNone()
        {
            // Day and month 0 fall back to 1 January of the year; an all-zero date gives null yet
            // still counts as specified.
            Assert.Equal(new DateTime(1980, 1, 1), "0.0.1980".ToGeburtsdatum(out bool specified));
            Assert.True(specified);
            Assert.Null("0.0.0".ToGeburtsdatum(out specified));
            Assert.True(specified);
        }

        [Theory]
        [InlineData("Ja", true)]
        [InlineData("nein", false)]
        [InlineData("", null)]
        public void ToNullableBoolean_ReadsTheBooleanWords(string text, bool? expected)
        {
            Assert.Equal(expected, text.ToNullableBoolean(out bool specified));
            Assert.True(specified);
        }

        [Fact]
        public void ToNullableBoolean_ThrowsForOtherWords()
        {
            // Only the yes/no words are read; any other word throws rather than clearing the flag.
            Assert.Throws<InvalidCastException>(() => "vielleicht".ToNullableBoolean(out bool specified));
        }

        [Fact]
        public void Decimals_AreGerman_N2AndN3_ZeroIsNone()
        {
            // The dot groups thousands and the comma marks decimals, so "1.234,5" is 1234.5;
            // output uses two or three decimals, and zero becomes null in both directions.
            Assert.Equal(1234.5m, "1.234,5".ToNullableDecimal(out bool specified));
            Assert.Equal("1.234,50", ((object)1234.5m).ToDecimalString());
            Assert.Equal("1.234,500", ((object)1234.5m).ToDecimalString3());
            Assert.Null(((object)0m).ToDecimalString());
            Assert.Null("0".ToNullableDecimal(out specified));
        }

        [Theory]
        [InlineData("0012", "12")]
        [InlineData("0", null)]
        [InlineData("x", null)]
        public void ToUIntString_DropsZeroAndInvalid(string text, string expected)
        {
            // Leading zeros are dropped ("0012" gives "12"); zero and non-numbers give null.
            Assert.Equal(expected, text.ToUIntString());
        }

        [Fact]
        public void Laenderkennzeichen_ThroughTheProvider()
        {
            var provider = XsdDataProviderTests.Provider;

            // Laenderschluessel 129 is found under the Geburtsland type as F; ToObject turns F
            // into its text, and ToLaenderkennzeichenSType reads that text back.
            Assert.Equal(LaenderkennzeichenSType.F, "129".ToLaenderkennzeichenSTypeFromLaenderschluessel("Geburtsland", provider, out bool specified));
            Assert.True(specified);

            Assert.Equal("Frankreich", LaenderkennzeichenSType.F.ToObject("Geburtsland", provider, true));
            Assert.Equal(LaenderkennzeichenSType.F, "Frankreich".ToLaenderkennzeichenSType("Geburtsland", provider, out specified));
            Assert.True(specified);
        }
    }
}
