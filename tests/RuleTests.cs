/*
 * Calls the editor's private static IsLegal through reflection and its public GetCombinedValues
 * directly. Each case checks the rule's message, or "ok" when the value passes.
 */
using System.Reflection;
using Xunit;

namespace INIedit.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// The "On" row shows that the #-list check is case-sensitive. The "size" row shows that a
        /// criterion outside text, bool, number and #-lists lets any value through.
        /// </summary>
        [Theory]
        [InlineData("", "text", "", "", "0", "This key cannot accept an empty value!")]
        [InlineData("any text", "text", "", "", "0", "ok")]
        [InlineData("2", "bool", "", "", "", "The legal values are 0 or 1 (or empty).")]
        [InlineData("-5", "number", "", "", "", "Legal value is only positive integer.")]
        [InlineData("0", "number", "1", "99", "", "The value cannot be smaller than 1.")]
        [InlineData("100", "number", "1", "99", "", "The value cannot be higher than 99.")]
        [InlineData("99", "number", "1", "99", "", "ok")]
        [InlineData("On", "on#off", "", "", "", "The valid values for this key are only on, off.")]
        [InlineData("off", "on#off", "", "", "", "ok")]
        [InlineData("x", "size", "", "", "", "ok")]
        public void IsLegalAppliesTheRule(string value, string criteria, string min, string max, string emptyAllowed, string expected)
        {
            MethodInfo isLegal = typeof(FormINIedit).GetMethod("IsLegal", BindingFlags.NonPublic | BindingFlags.Static);
            // Arguments go in the order value, criteria, min, max, emptyAllowed, so the call
            // depends on that parameter order.
            Assert.Equal(expected, isLegal.Invoke(null, new object[] { value, criteria, min, max, emptyAllowed }));
        }

        [Fact]
        public void GetCombinedValuesMergesSortsAndDropsRepeats()
        {
            // "2" and "3#1#2#" are split on '#'. The trailing empty piece and the repeated 2 are
            // dropped, and the rest comes out sorted as 1, 2, 3.
            Assert.Equal(new[] { "1", "2", "3" }, FormINIedit.GetCombinedValues("2", "3#1#2#"));
        }
    }
}
