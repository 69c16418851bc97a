/*
 * Keeps only the names that match a condition read from the command string and blanks all others
 * to the empty string, so each name stays at its index. Parsing follows the ordered patterns
 * below, and every form except the bare quoted one also needs a value written after ")=". The
 * chosen excute overload compares one span of each name with that value. The given array comes
 * back changed in place, while a command that fits no pattern, or any exception, returns null.
 */
using System;
using System.Text.RegularExpressions;

namespace interpreterBLL
{
    public class select:expression
    {
        public override string[] interpret(string functionCode,string[] fileName)
        {
            try
            {
                string[] parameter;
                string val=null;
                // Only the bare quoted form skips the value; other forms without ")=" throw and
                // return null.
                if (!Regex.IsMatch(functionCode,@"select\("".+""\)")) 
                {
                    // Splitting into at most two pieces cuts at the first ")=" only, so the value
                    // may itself contain that pair.
                    val = functionCode.Split(new string[1] { ")=" }, 2, StringSplitOptions.None)[1];
                    // The first and last characters are dropped as quotes, so after )="abc" the
                    // value is abc. A value shorter than two characters throws and gives null.
                    val = val.Substring(1, val.Length - 2);
                }
                string newCode = Regex.Match(functionCode, "[0-9]+,[0-9]+,left|[0-9]+,[0-9]+,right").ToString();
                if ("" != newCode)
                {
                    parameter = newCode.Split(',');
                    return excute(Convert.ToInt32(parameter[0]), Convert.ToInt32(parameter[1]), parameter[2], val,fileName);
                }
                newCode = Regex.Match(functionCode, "[0-9]+,all,left|[0-9]+,all,right").ToString();
                if ("" != newCode)
                {
                    parameter = newCode.Split(',');
                    return excute(Convert.ToInt32(parameter[0]), parameter[1], parameter[2], val,fileName);
                }
                newCode = Regex.Match(functionCode, @""".+"",[0-9]+,left|"".+"",[0-9]+,right").ToString();
                if ("" != newCode)
                {
                    parameter = newCode.Split(',');
                    return excute(parameter[0].Substring(1, parameter[0].Length - 2), Convert.ToInt32(parameter[1]), parameter[2], val,fileName);
                }
                newCode = Regex.Match(functionCode, @""".+"",all,left|"".+"",all,right").ToString();
                if ("" != newCode)
                {
                    parameter = newCode.Split(',');
                    return excute(parameter[0].Substring(1, parameter[0].Length - 2), parameter[1], parameter[2], val,fileName);
                }
                newCode = Regex.Match(functionCode, @""".+""").ToString();
                if ("" != newCode)
                {
                    // Here the quoted text itself is the test, and val stays null.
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
        /// Keeps names that contain the text and blanks the rest: with text "_", "abc_def" stays
        /// and "abcdef" becomes empty.
        /// </summary>
        private string[] excute(string oldStr,string[] fileName) 
        {
            try
            {
                for (int i = 0; i < fileName.Length; i++)
                {
                    if (fileName[i].IndexOf(oldStr) < 0)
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
        /// Left compares the span ending at start and right the span beginning there: for "abcdef"
        /// with start 3 and length 2, value "cd" keeps the name on the left and "de" keeps it on
        /// the right. A left span reaching before index 0 throws, and the result is null.
        /// </summary>
        private string[] excute(int start, int length, string position,string val, string[] fileName)
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        // Any name too short for the span, or whose span differs from the value,
                        // becomes empty.
                        if (fileName[i].Length <= start || fileName[i].Substring(start - length + 1, length) != val)
                        {
                            fileName[i] = "";
                        }
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    if (fileName[i].Length < start + length || fileName[i].Substring(start, length) != val)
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
        /// with start 3, these are "abcd" and "def". A name shorter than the side needs is blanked
        /// rather than compared.
        /// </summary>
        private string[] excute(int start, string allStr, string position, string val, string[] fileName)
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        if (fileName[i].Length <= start || fileName[i].Substring(0, start + 1) != val)
                        {
                            fileName[i] = "";
                        }
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    if (fileName[i].Length < start || fileName[i].Substring(start, fileName[i].Length - start) != val)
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
        /// Uses the marker's first occurrence as the start, without the length guards of the
        /// numeric forms: for "abc_def", marker "_" and length 2, left compares "c_" and right
        /// "_d". A name where the span runs past either end, or where the marker is missing (for a
        /// length of one or more), throws, so one such name turns the whole result into null.
        /// </summary>
        private string[] excute(string indexStr, int length, string position, string val, string[] fileName)
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        if (fileName[i].Substring(fileName[i].IndexOf(indexStr) - length + 1, length) != val)
                        {
                            fileName[i] = "";
                        }
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    if (fileName[i].Substring(fileName[i].IndexOf(indexStr), length) != val)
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
        /// For "abc_def" and marker "_", left compares "abc_" and right compares "_def". Without
        /// the marker, the left part is empty, but on the right the call throws and the result is
        /// null.
        /// </summary>
        private string[] excute(string indexStr, string allStr, string position, string val, string[] fileName)
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        if (fileName[i].Substring(0, fileName[i].IndexOf(indexStr) + 1) != val)
                        {
                            fileName[i] = "";
                        }
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    if (fileName[i].Substring(fileName[i].IndexOf(indexStr), fileName[i].Length - fileName[i].IndexOf(indexStr)) != val)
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
