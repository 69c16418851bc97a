/*
 * Pins down, by exact expected output, how each of the six command classes turns a command text
 * and a list of names into new names. Every test goes through run, so a command's whole result is
 * compared as one joined string, and a null result is compared as null. The Fact tests show one
 * typical use per command. The Theory tests walk each argument form (numeric position or quoted
 * separator, with left and right) and end with inputs whose expected result is null.
 */
using interpreterBLL;
using Xunit;

namespace interpreterBLL.Tests
{
    /// <summary>
    /// Calls each command's interpret as a caller would: names go in separated by spaces and the
    /// result comes back joined with "|", a blanked name as an empty field, or null.
    /// </summary>
    public class interpretTests
    {
        private static string run(expression command, string functionCode, string names)
        {
            // Splitting on a single space means a name can never contain a space, and two spaces
            // in a row would pass an empty name to the command.
            string[] result = command.interpret(functionCode, names.Split(' '));
            // string.Join renders an empty or null element as an empty field, so a blanked name
            // still shows as a slot, as in the trailing field of "abcd|xbcz|"; a null result stays
            // null so Assert.Equal can check it directly.
            return result == null ? null : string.Join("|", result);
        }

        // One test a job.
        [Fact]
        public void selectKeepsNamesWhosePartEqualsTheValue()
        {
            // Position 1 going right for 2 characters takes "bc" from abcd and xbcz but "qq" from
            // qqqq, so only the last name is blanked.
            Assert.Equal("abcd|xbcz|", run(new select(), "select(1,2,right)=\"bc\"", "abcd xbcz qqqq"));
        }

        [Fact]
        public void NselectBlanksNamesWhosePartEqualsTheValue()
        {
            // Going left from index 2 includes that index: abcx gives "abc", matches and is
            // blanked, while abdx gives "abd" and stays.
            Assert.Equal("|abdx|qqqq", run(new Nselect(), "Nselect(2,all,left)=\"abc\"", "abcx abdx qqqq"));
        }

        [Fact]
        public void deleteRemovesThePart()
        {
            // With right, the part runs from the dot to the end, dot included, so a.txt becomes a
            // and bb.doc becomes bb.
            Assert.Equal("a|bb", run(new delete(), "delete(\".\",all,right)", "a.txt bb.doc"));
        }

        [Fact]
        public void NdeleteKeepsOnlyThePart()
        {
            // Keeps the 3 characters starting at index 0, indices 0 to 2, so abcdef gives abc.
            Assert.Equal("abc|xyz", run(new Ndelete(), "Ndelete(0,3,right)", "abcdef xyzuvw"));
        }

        [Fact]
        public void insertAddsARunningNumber()
        {
            // The number starts at 1 and grows by 2 per name (1, 3, 5) and is placed left of index
            // 0, before the first character.
            Assert.Equal("1a|3b|5c", run(new insert(), "insert(0,1,+,2,left)", "a b c"));
        }

        [Fact]
        public void updateReplacesTheText()
        {
            // The old text is replaced wherever it appears, at the start of old.txt or inside
            // bold.doc.
            Assert.Equal("new.txt|bnew.doc", run(new update(), "update(\"old\",\"new\")", "old.txt bold.doc"));
        }

        // The other argument forms, left and right, and the null returns.
        [Theory]
        [InlineData("select(\"b\")", "abc xyz", "abc|")]
        [InlineData("select(3,2,left)=\"cd\"", "abcd xbzd", "abcd|")]
        [InlineData("select(1,all,left)=\"ab\"", "abc xbc", "abc|")]
        [InlineData("select(1,all,right)=\"bc\"", "abc xbd", "abc|")]
        [InlineData("select(\"_\",2,left)=\"a_\"", "a_1 b_2", "a_1|")]
        [InlineData("select(\"_\",2,right)=\"_1\"", "a_12 b_2", "a_12|")]
        [InlineData("select(\"_\",all,left)=\"a_\"", "a_1 b_2", "a_1|")]
        [InlineData("select(\"_\",all,right)=\"_12\"", "a_12 b_2", "a_12|")]
        [InlineData("select(1,2,right)", "abcd xbcz", null)]
        [InlineData("select(1,2,right)=\"bc\"", "abcd x", "abcd|")]
        public void selectForms(string functionCode, string names, string expected)
        {
            // Without a ="..." value select returns null, while a name too short for the range,
            // like x, is only blanked rather than failing the whole call.
            Assert.Equal(expected, run(new select(), functionCode, names));
        }

        [Theory]
        [InlineData("Nselect(\"b\")", "abc xyz", "|xyz")]
        [InlineData("Nselect(1,2,right)=\"bc\"", "abcd xbzd", "|xbzd")]
        [InlineData("Nselect(3,2,left)=\"cd\"", "abcd xbzd", "|xbzd")]
        [InlineData("Nselect(1,all,right)=\"bc\"", "abc xbd", "|xbd")]
        [InlineData("Nselect(\"_\",2,left)=\"a_\"", "a_1 b_2", "|b_2")]
        [InlineData("Nselect(\"_\",2,right)=\"_1\"", "a_12 b_2", "|b_2")]
        [InlineData("Nselect(\"_\",all,left)=\"a_\"", "a_1 b_2", "|b_2")]
        [InlineData("Nselect(\"_\",all,right)=\"_12\"", "a_12 b_2", "|b_2")]
        [InlineData("Nselect(1,all,left)", "abc xbc", null)]
        [InlineData("Nselect(\"_\",2,right)=\"_1\"", "a_12 b2", null)]
        public void NselectForms(string functionCode, string names, string expected)
        {
            // For Nselect, a missing comparison value makes the whole result null, and so does a
            // single name lacking the separator, such as b2.
            Assert.Equal(expected, run(new Nselect(), functionCode, names));
        }

        [Theory]
        [InlineData("delete(\"a\")", "banana aa", "bnn|")]
        [InlineData("delete(1,2,right)", "abcd wxyz", "ad|wz")]
        [InlineData("delete(4,3,left)", "abcdefg 1234567", "abfg|1267")]
        [InlineData("delete(1,all,left)", "abcd wxyz", "cd|yz")]
        [InlineData("delete(1,all,right)", "abcd wxyz", "a|w")]
        [InlineData("delete(\"_\",2,left)", "ab_c x_yz", "ac|yz")]
        [InlineData("delete(\"_\",2,right)", "ab_cd x_yz", "abd|xz")]
        [InlineData("delete(\"_\",all,left)", "ab_cd x_yz", "cd|yz")]
        [InlineData("delete(x)", "abc", null)]
        [InlineData("delete(\"_\",2,right)", "ab_cd xyz", null)]
        [InlineData("delete(1,5,right)", "abcdefg abc", null)]
        public void deleteForms(string functionCode, string names, string expected)
        {
            // delete("a") drops every a, so aa becomes an empty name; delete(4,3,left) removes
            // indices 2 to 4 ("cde"). Unquoted text, a missing separator, or a range past the end
            // (5 characters from index 1 on abc) each give null.
            Assert.Equal(expected, run(new delete(), functionCode, names));
        }

        [Theory]
        [InlineData("Ndelete(\"new\")", "a b", "new|new")]
        [InlineData("Ndelete(4,3,left)", "abcdefg 1234567", "cde|345")]
        [InlineData("Ndelete(1,all,left)", "abcd wxyz", "ab|wx")]
        [InlineData("Ndelete(1,all,right)", "abcd wxyz", "bcd|xyz")]
        [InlineData("Ndelete(\"_\",2,left)", "ab_c x_yz", "b_|x_")]
        [InlineData("Ndelete(\"_\",2,right)", "ab_cd x_yz", "_c|_y")]
        [InlineData("Ndelete(\"_\",all,left)", "ab_cd x_yz", "ab_|x_")]
        [InlineData("Ndelete(\"_\",all,right)", "ab_cd x_yz", "_cd|_yz")]
        [InlineData("Ndelete(x)", "abc", null)]
        public void NdeleteForms(string functionCode, string names, string expected)
        {
            // A lone quoted argument replaces every name with that text. In the separator forms
            // the kept part includes the separator: 2 characters left of _ in ab_c gives b_.
            Assert.Equal(expected, run(new Ndelete(), functionCode, names));
        }

        [Theory]
        [InlineData("insert(2,\"X\",left)", "abcd wxyz", "abXcd|wxXyz")]
        [InlineData("insert(2,\"X\",right)", "abcd wxyz", "abcXd|wxyXz")]
        [InlineData("insert(\".\",\"_v1\",left)", "a.txt b.doc", "a_v1.txt|b_v1.doc")]
        [InlineData("insert(\".\",\"_v1\",right)", "a.txt b.doc", "a._v1txt|b._v1doc")]
        [InlineData("insert(0,1,+,2,right)", "a b c", "a1|b3|c5")]
        [InlineData("insert(1,3,*,2,left)", "ab cd ef", "a3b|c6d|e12f")]
        [InlineData("insert(\".\",1,+,1,left)", "a.txt b.doc", "a1.txt|b2.doc")]
        [InlineData("insert(\".\",1,+,1,right)", "a.txt b.doc", "a.1txt|b.2doc")]
        [InlineData("insert(\".\",2,*,3,left)", "a.txt b.doc", "a2.txt|b6.doc")]
        [InlineData("insert(\".\",2,*,3,right)", "a.txt b.doc", "a.2txt|b.6doc")]
        [InlineData("insert(1,2)", "abc", null)]
        [InlineData("insert(5,\"X\",left)", "abcdef ab", null)]
        [InlineData("insert(2,\"X\",right)", "abcd ab", null)]
        public void insertForms(string functionCode, string names, string expected)
        {
            // insert(1,3,*,2,left) multiplies by 2 per name, giving 3, 6, 12. Left puts the text
            // before the position or separator and right puts it after. The result is null with
            // only two arguments, or when the index lies beyond a name: 5 on ab, or 2 with right
            // on ab.
            Assert.Equal(expected, run(new insert(), functionCode, names));
        }

        [Theory]
        [InlineData("update(1,2,\"X\",right)", "abcd wxyz", "aXd|wXz")]
        [InlineData("update(2,2,\"X\",right)", "abab.txt", "abX.txt")]
        [InlineData("update(3,2,\"X\",left)", "abcd wxyz", "abX|wxX")]
        [InlineData("update(1,all,\"X\",left)", "abcd wxyz", "Xcd|Xyz")]
        [InlineData("update(0,all,\"X\",left)", "a_ba.txt", "X_ba.txt")]
        [InlineData("update(1,all,\"X\",right)", "abcd wxyz", "aX|wX")]
        [InlineData("update(\"_\",2,\"X\",left)", "ab_cd x_yz", "aXcd|Xyz")]
        [InlineData("update(\"_\",2,\"X\",right)", "ab_cd x_yz", "abXd|xXz")]
        [InlineData("update(\"_\",2,\"X\",right)", "a_b_b", "aX_b")]
        [InlineData("update(\"_\",all,\"X\",left)", "ab_cd x_yz", "Xcd|Xyz")]
        [InlineData("update(\"_\",all,\"X\",right)", "ab_cd x_yz", "abX|xX")]
        [InlineData("update(1,2)", "abc", null)]
        [InlineData("update(\"_\",all,\"X\",right)", "a_b cd", null)]
        public void updateForms(string functionCode, string names, string expected)
        {
            // update(2,2,"X",right) on abab.txt replaces indices 2 and 3, giving abX.txt. On a_b_b
            // only the first _ counts, so _b becomes X. A single name without the separator makes
            // the whole result null.
            Assert.Equal(expected, run(new update(), functionCode, names));
        }
    }
}
