/*
 * Rewrites every string in the array by one edit rule parsed from a call text, and returns the
 * same array. interpret tries five argument shapes in a fixed order and sends the first match to
 * one of the excute overloads. Those overloads change each element in place. Each method catches
 * any exception and returns null, so elements rewritten before the failing one stay changed in the
 * caller's array.
 */
using System;
using System.Text.RegularExpressions;

namespace interpreterBLL
{
    public class update:expression
    {
        /// <summary>
        /// Regex.Match is unanchored, so the argument shape may sit anywhere inside functionCode.
        /// The order of tests matters: any text holding a quote-comma-quote run is taken by the
        /// first shape. Digits too large for an int make Convert throw, which ends in null.
        /// </summary>
        public override string[] interpret(string functionCode, string[] fileName)
        {
            try
            {
                // Two quoted strings become old and new text; Substring drops the outer quotes, so
                // "a","b" gives a and b.
                string functionParameter = Regex.Match(functionCode, @""".+"","".+""").ToString();
                if ((functionParameter != ""))
                {
                    string[] parameter = functionParameter.Split(new char[1] { ',' });
                    return excute(
                        parameter[0].Substring(1, parameter[0].Length - 2),
                        parameter[1].Substring(1, parameter[1].Length - 2),
                        fileName);
                }
                // Start index, length, quoted replacement and a side word; the side is the fourth
                // comma-separated part.
                functionParameter = Regex.Match(functionCode, @"[0-9]+,[0-9]+,"".+"",left|[0-9]+,[0-9]+,"".+"",right").ToString();
                if ((functionParameter != ""))
                {
                    string[] parameter = functionParameter.Split(new char[1] { ',' });
                    return excute(
                        Convert.ToInt32(parameter[0]), 
                        Convert.ToInt32(parameter[1]),
                        parameter[2].Substring(1, parameter[2].Length - 2),
                        parameter[3],
                        fileName);
                }
                // The word all takes the place of the length, so the edit runs to one end of the
                // string.
                functionParameter = Regex.Match(functionCode, @"[0-9]+,all,"".+"",left|[0-9]+,all,"".+"",right").ToString();
                if ((functionParameter != ""))
                {
                    string[] parameter = functionParameter.Split(new char[1] { ',' });
                    return excute(
                        Convert.ToInt32(parameter[0]),
                        parameter[1],
                        parameter[2].Substring(1, parameter[2].Length - 2),
                        parameter[3],
                        fileName);
                }
                // Like the numeric shapes, but a quoted marker string locates the edit instead of
                // a start index.
                functionParameter = Regex.Match(functionCode, @""".+"",[0-9]+,"".+"",left|"".+"",[0-9]+,"".+"",right").ToString();
                if ((functionParameter != ""))
                {
                    string[] parameter = functionParameter.Split(new char[1] { ',' });
                    return excute(
                        parameter[0].Substring(1, parameter[0].Length - 2),
                        Convert.ToInt32(parameter[1]),
                        parameter[2].Substring(1, parameter[2].Length - 2),
                        parameter[3],
                        fileName);
                }
                // Marker string combined with all.
                functionParameter = Regex.Match(functionCode, @""".+"",all,"".+"",left|"".+"",all,"".+"",right").ToString();
                if ((functionParameter != ""))
                {
                    string[] parameter = functionParameter.Split(new char[1] { ',' });
                    return excute(
                        parameter[0].Substring(1, parameter[0].Length - 2),
                        parameter[1],
                        parameter[2].Substring(1, parameter[2].Length - 2),
                        parameter[3],
                        fileName);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces every occurrence of oldStr in each element.
        /// </summary>
        private string[] excute(string oldStr, string newStr, string[] fileName)
        {
            try
            {
                for (int i = 0; i < fileName.Length;i++ )
                {
                    fileName[i] = fileName[i].Replace(oldStr, newStr);
                }
                return fileName;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// With left, the span of length characters ends at index start, inclusive. With right, it
        /// begins at start.
        /// </summary>
        private string[] excute(int start, int length, string newStr,string position ,string[] fileName)
        {
            try
            {
                if (position == "left")
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        // For "abcdefgh" with start 5 and length 3, Remove(3,3) drops "def" and
                        // Insert(3,"X") gives "abcXgh".
                        fileName[i] = fileName[i].Remove(start - length + 1, length).Insert(start - length + 1, newStr);
                    }
                }
                else 
                {
                    for (int i = 0; i < fileName.Length; i++) 
                    {
                        // For "abcdefgh" with start 2 and length 3, "cde" is replaced, giving
                        // "abXfgh". An index past the end throws and yields null.
                        fileName[i] = fileName[i].Remove(start, length).Insert(start, newStr);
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
        /// With left, everything up to and including index start is replaced. With right,
        /// everything from start to the end is replaced.
        /// </summary>
        private string[] excute(int start, string allStr, string newStr, string position, string[] fileName)
        {
            try
            {
                if (position == "left")
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        // For "abcdef" with start 2 and newStr "X", this gives "Xdef".
                        fileName[i] = fileName[i].Remove(0, start+1).Insert(0, newStr);
                    }
                }
                else
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        // For "abcdef" with start 2, only "ab" is kept, giving "abX".
                        fileName[i] = fileName[i].Remove(start, fileName[i].Length-start).Insert(start, newStr);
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
        /// The first occurrence of indexStr plays the role of the start index. Both IndexOf calls
        /// run on the original string, because the assignment only happens after Insert.
        /// </summary>
        private string[] excute(string indexStr, int length, string newStr, string position, string[] fileName)
        {
            try
            {
                if (position == "left")
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        // For "abc-def" with marker "-" and length 2, "c-" becomes the new text:
                        // "abXdef". A missing marker gives index -1, so Remove throws.
                        fileName[i] = fileName[i].Remove(fileName[i].IndexOf(indexStr) - length + 1, length).Insert(fileName[i].IndexOf(indexStr) - length + 1, newStr);
                    }
                }
                else
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        // For "abc-def" with marker "-" and length 2, "-d" is replaced, giving
                        // "abcXef".
                        fileName[i] = fileName[i].Remove(fileName[i].IndexOf(indexStr), length).Insert(fileName[i].IndexOf(indexStr), newStr);
                    }
                }
                return fileName;
            }
            catch
            {
                return null;
            }
        }
        private string[] excute(string indexStr, string allStr, string newStr, string position, string[] fileName)
        {
            try
            {
                if (position == "left")
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        // With "left" the span runs up to and including the marker's first
                        // character; a name without the marker makes Substring throw.
                        fileName[i] = newStr + fileName[i].Substring(fileName[i].IndexOf(indexStr)).Substring(1);
                    }
                }
                else
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        // The tail from the marker to the end is cut out and then replaced
                        // wherever it occurs in the string, so "ab-x" with "-" gives "abX". Any
                        // earlier copy of that tail is replaced too.
                        fileName[i] = fileName[i].Replace(fileName[i].Substring(fileName[i].IndexOf(indexStr), fileName[i].Length-fileName[i].IndexOf(indexStr)), newStr);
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
