/*
 * Blanks out the names that match a condition read from the command string and leaves the others
 * as they were. The span to test is chosen by the ordered patterns below. Except for the bare
 * quoted form, a value is also taken from after ")=". Each excute overload compares one span of
 * every name with that value and sets matching entries to the empty string, so each name keeps its
 * index. The same array comes back changed in place, or null if no pattern fits or anything
 * throws.
 */
using System;
using System.Text.RegularExpressions;

namespace interpreterBLL
{
    public class Nselect : expression
    {
        public override string[] interpret(string functionCode, string[] fileName)
        {
            try
            {
                string[] parameter;
                string val = null;
                // The bare quoted form needs no value; any other form must contain ")=" followed by
                // a quoted value.
                if (!Regex.IsMatch(functionCode, @"select\("".+""\)"))
                {
                    // Splitting into at most two pieces cuts at the first ")=" only. A command
                    // without ")=" yields one piece, so index 1 throws and the method returns
                    // null.
                    val = functionCode.Split(new string[1] { ")=" }, 2, StringSplitOptions.None)[1];
                    // The value is read as the text after the first ")=" with its outer two
                    // characters removed.
                    val = val.Substring(1, val.Length - 2);
                }
                // Numeric forms are tried before the quoted ones, and the bare quoted form comes
                // last because its pattern would also match inside the longer quoted forms.
                string newCode = Regex.Match(functionCode, "[0-9]+,[0-9]+,left|[0-9]+,[0-9]+,right").ToString();
                if ("" != newCode)
                {
                    parameter = newCode.Split(',');
                    return excute(Convert.ToInt32(parameter[0]), Convert.ToInt32(parameter[1]), parameter[2], val, fileName);
                }
                newCode = Regex.Match(functionCode, "[0-9]+,all,left|[0-9]+,all,right").ToString();
                if ("" != newCode)
                {
                    parameter = newCode.Split(',');
                    return excute(Convert.ToInt32(parameter[0]), parameter[1], parameter[2], val, fileName);
                }
                newCode = Regex.Match(functionCode, @""".+"",[0-9]+,left|"".+"",[0-9]+,right").ToString();
                if ("" != newCode)
                {
                    parameter = newCode.Split(',');
                    return excute(parameter[0].Substring(1, parameter[0].Length - 2), Convert.ToInt32(parameter[1]), parameter[2], val, fileName);
                }
                newCode = Regex.Match(functionCode, @""".+"",all,left|"".+"",all,right").ToString();
                if ("" != newCode)
                {
                    parameter = newCode.Split(',');
                    return excute(parameter[0].Substring(1, parameter[0].Length - 2), parameter[1], parameter[2], val, fileName);
                }
                newCode = Regex.Match(functionCode, @""".+""").ToString();
                if ("" != newCode)
                {
                    // The bare quoted form ignores val and only tests whether the text occurs in
                    // the name.
                    return excute(newCode.Substring(1, newCode.Length - 2), fileName);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Blanks each name that contains the text anywhere: with text "c_d", "abc_def" is blanked,
        /// while "abcdef" is kept.
        /// </summary>
        private string[] excute(string oldStr, string[] fileName) 
        {
            try
            {
                for (int i = 0; i < fileName.Length; i++)
                {
                    if (fileName[i].IndexOf(oldStr) >= 0)
                    {
                        fileName[i] = "";
                    }
                }
                return fileName;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Left tests the span that ends at start: for "abcdef", start 3, length 2 and value "cd",
        /// the name is blanked. The Length &gt; start guard skips names that are too short, but a
        /// span starting before index 0 still throws and turns the whole result into null.
        /// </summary>
        private string[] excute(int start, int length, string position,string val, string[] fileName)
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        if (fileName[i].Length > start && fileName[i].Substring(start - length + 1, length) == val)
                        {
                            fileName[i] = "";
                        }
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    // Names too short for the span can't match and are kept.
                    if (fileName[i].Length >= start + length && fileName[i].Substring(start, length) == val)
                    {
                        fileName[i] = "";
                    }
                }
                return fileName;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Left compares the first start+1 characters and right the tail from start. For "abcdef"
        /// with start 3, left blanks on value "abcd" and right on "def". The length guards keep
        /// names that are too short unchanged.
        /// </summary>
        private string[] excute(int start, string allStr, string position, string val, string[] fileName)
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        if (fileName[i].Length > start && fileName[i].Substring(0, start + 1) == val)
                        {
                            fileName[i] = "";
                        }
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    if (fileName[i].Length >= start && fileName[i].Substring(start, fileName[i].Length - start) == val)
                    {
                        fileName[i] = "";
                    }
                }
                return fileName;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// The marker's first occurrence stands in for start, with no length guard: for "abc_def",
        /// marker "_" and length 2, left compares "c_" and right "_d". A name lacking the marker
        /// (with a length of one or more), or too short for the span, throws and makes the result
        /// null.
        /// </summary>
        private string[] excute(string indexStr, int length, string position, string val, string[] fileName)
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        if (fileName[i].Substring(fileName[i].IndexOf(indexStr) - length + 1, length) == val)
                        {
                            fileName[i] = "";
                        }
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    if(fileName[i].Substring(fileName[i].IndexOf(indexStr), length) == val)
                    {
                        fileName[i] = "";
                    }
                }
                return fileName;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Left compares everything up to and including the marker's first character, right
        /// everything from the marker on. For "abc_def" with marker "_", these are "abc_" and
        /// "_def". A name without the marker gives an empty left part but makes right throw,
        /// returning null.
        /// </summary>
        private string[] excute(string indexStr, string allStr, string position, string val, string[] fileName)
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        if (fileName[i].Substring(0, fileName[i].IndexOf(indexStr) + 1) == val)
                        {
                            fileName[i] = "";
                        }
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    if (fileName[i].Substring(fileName[i].IndexOf(indexStr), fileName[i].Length - fileName[i].IndexOf(indexStr)) == val)
                    {
                        fileName[i] = "";
                    }
                }
                return fileName;
            }
            catch
            {
                return null;
            }
        }
    }
}
