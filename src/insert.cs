/*
 * Inserts text or running numbers into the names of the array, at a numeric position or around a
 * quoted marker, as a command string directs. Four ordered patterns are tried: index with quoted
 * content, marker with quoted content, and those same two anchors with a start number, an operator
 * + or * and a step. The first match picks the excute overload. Entries are rewritten in place and
 * the same array is returned, while an unmatched command or any exception yields null.
 */
using System;
using System.Text.RegularExpressions;

namespace interpreterBLL
{
    public class insert : expression
    {
        public override string[] interpret(string functionCode, string[] fileName)
        {
            try
            {
                string[] parameter;
                // The content loses its quotes by dropping its first and last characters. Because
                // the split is on every comma, content holding a comma puts the position word out
                // of place.
                string newCode = Regex.Match(functionCode, "[0-9]+,\".+\",left|[0-9]+,\".+\",right").ToString();
                if (newCode != "")
                {
                    parameter = newCode.Split(',');
                    return excute(Convert.ToInt32(parameter[0]), parameter[1].Substring(1, parameter[1].Length - 2), parameter[2], fileName);
                }
                newCode = Regex.Match(functionCode, @""".+"","".+"",left|"".+"","".+"",right").ToString();
                if (newCode != "")
                {
                    parameter = newCode.Split(',');
                    return excute(parameter[0].Substring(1, parameter[0].Length - 2), parameter[1].Substring(1, parameter[1].Length - 2), parameter[2], fileName);
                }
                // Only a literal + or * matches here, and the five split fields are index, start,
                // operator, step and position.
                newCode = Regex.Match(functionCode, "[0-9]+,[0-9]+,\\+,[0-9]+,left|[0-9]+,[0-9]+,\\*,[0-9]+,left|[0-9]+,[0-9]+,\\+,[0-9]+,right|[0-9]+,[0-9]+,\\*,[0-9]+,right").ToString();
                if (newCode != "")
                {
                    parameter = newCode.Split(',');
                    return excute(Convert.ToInt32(parameter[0]), Convert.ToInt32(parameter[1]), parameter[2], Convert.ToInt32(parameter[3]), parameter[4], fileName);
                }
                newCode = Regex.Match(functionCode, @""".+"",[0-9]+,\+,[0-9]+,left|"".+"",[0-9]+,\*,[0-9]+,left|"".+"",[0-9]+,\+,[0-9]+,right|"".+"",[0-9]+,\*,[0-9]+,right").ToString();
                if (newCode != "")
                {
                    parameter = newCode.Split(',');
                    return excute(parameter[0].Substring(1, parameter[0].Length - 2), Convert.ToInt32(parameter[1]), parameter[2], Convert.ToInt32(parameter[3]), parameter[4], fileName);
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Right moves the insertion point one place on, so text goes after the character at index:
        /// "abc" with index 1 and content "X" becomes "aXbc" on the left and "abXc" on the right.
        /// One name that is too short stops the loop with null, leaving earlier entries already
        /// changed.
        /// </summary>
        private string[] excute(int index, string content, string position, string[] fileName)
        {
            try
            {
                if ("right" == position)
                {
                    index++;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    // A trailing space is added so Insert accepts an index equal to the name's
                    // length, then removed again; an index past the end would land after it.
                    if (index > fileName[i].Length)
                    {
                        return null;
                    }
                    fileName[i] = fileName[i] + " ";
                    fileName[i] = fileName[i].Insert(index, content);
                    fileName[i] = fileName[i].Substring(0, fileName[i].Length - 1);
                }
                return fileName;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Every occurrence of the marker gets the content, before it on the left and after it on
        /// the right: "a_b_c" with marker "_" and content "X" becomes "aX_bX_c" on the left. Names
        /// without the marker are unchanged.
        /// </summary>
        private string[] excute(string strIndex, string content, string position, string[] fileName)
        {
            try
            {
                string newStr;
                if ("left" == position)
                {
                    newStr = content + strIndex;
                }
                else
                {
                    newStr = strIndex + content;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    fileName[i] = fileName[i].Replace(strIndex, newStr);
                }
                return fileName;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Numbers each name at the same position, and the value grows after every entry: with
        /// index 0, start 1, + and step 2 on the right, "a" and "b" become "a1" and "b3". With *
        /// and step 3, the values run 1, 3, 9.
        /// </summary>
        private string[] excute(int index, int start, string operater, int step, string position, string[] fileName)
        {
            try
            {
                if ("right" == position)
                {
                    index++;
                }
                if ("+" == operater)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        if (index > fileName[i].Length)
                        {
                            return null;
                        }
                        fileName[i] = fileName[i] + " ";
                        fileName[i] = fileName[i].Insert(index, start.ToString());
                        fileName[i] = fileName[i].Substring(0, fileName[i].Length - 1);
                        start += step;
                    }
                }
                else {
                    // This branch has no length check, so an index past a name's end makes Insert
                    // throw, which the catch also turns into null.
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        fileName[i] = fileName[i].Insert(index, start.ToString());
                        start *= step;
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
        /// Builds one replacement per entry first, so the number depends only on the entry's
        /// position. It then replaces the marker in that entry with the number joined to it. With
        /// marker "_", start 5, + and step 5 on the left, "a_x" and "b_y" become "a5_x" and
        /// "b10_y". An entry without the marker still uses up a number.
        /// </summary>
        private string[] excute(string strIndex, int start, string operater, int step, string position, string[] fileName) 
        {
            try
            {
                string[] newIndex = new string[fileName.Length];
                if ("left" == position)
                {
                    if ("+" == operater)
                    {
                        for (int i = 0; i < fileName.Length; i++)
                        {
                            newIndex[i] = start.ToString() + strIndex;
                            start += step;
                        }
                    }
                    else 
                    {
                        for (int i = 0; i < fileName.Length; i++)
                        {
                            newIndex[i] = start.ToString() + strIndex;
                            start *= step;
                        }
                    }
                }
                else
                {
                    if ("+" == operater)
                    {
                        for (int i = 0; i < fileName.Length; i++)
                        {
                            newIndex[i] = strIndex + start.ToString();
                            start += step;
                        }
                    }
                    else 
                    {
                        for (int i = 0; i < fileName.Length; i++)
                        {
                            newIndex[i] = strIndex + start.ToString();
                            start *= step;
                        }
                    }
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    // A name holding the marker twice gets the same number at both places.
                    fileName[i] = fileName[i].Replace(strIndex, newIndex[i]);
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
