/*
 * Reads a command string with a series of regular expressions and rewrites each name in the array,
 * mostly by keeping one span of it and dropping the rest. The first pattern that matches picks the
 * excute overload and its arguments: index and length, index and all, quoted marker and length,
 * quoted marker and all, or a bare quoted text. Each overload writes its results into the given
 * array and returns that same array. An unmatched command or any exception gives null.
 */
using System;
using System.Text.RegularExpressions;

namespace interpreterBLL
{
    public class Ndelete : expression
    {
        public override string[] interpret(string functionCode,string[] fileName)
        {
            try
            {
                string[] parameter;
                // The patterns are not anchored, so a match may sit anywhere in the command.
                string newCode= Regex.Match(functionCode, "[0-9]+,[0-9]+,left|[0-9]+,[0-9]+,right").ToString();
                if ("" != newCode)
                {
                    parameter = newCode.Split(',');
                    return excute(Convert.ToInt32(parameter[0]), Convert.ToInt32(parameter[1]), parameter[2],fileName);
                }
                newCode = Regex.Match(functionCode, "[0-9]+,all,left|[0-9]+,all,right").ToString();
                if ("" != newCode)
                {
                    parameter = newCode.Split(',');
                    return excute(Convert.ToInt32(parameter[0]), parameter[1], parameter[2],fileName);
                }
                newCode = Regex.Match(functionCode, @""".+"",[0-9]+,left|"".+"",[0-9]+,right").ToString();
                if ("" != newCode)
                {
                    // Quotes are stripped by dropping the first and last characters. Since the
                    // split is on every comma, a marker holding a comma shifts the later fields
                    // out of place.
                    parameter = newCode.Split(',');
                    return excute(parameter[0].Substring(1, parameter[0].Length - 2), Convert.ToInt32(parameter[1]), parameter[2],fileName);
                }
                newCode = Regex.Match(functionCode, @""".+"",all,left|"".+"",all,right").ToString();
                if ("" != newCode)
                {
                    parameter = newCode.Split(',');
                    return excute(parameter[0].Substring(1,parameter[0].Length-2),parameter[1],parameter[2],fileName);
                }
                // Checked last because this pattern would also match the quoted part of the longer
                // forms above.
                newCode = Regex.Match(functionCode, @""".+""").ToString();
                if ("" != newCode)
                {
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
        /// Overwrites each entry with the quoted text, so all names become identical.
        /// </summary>
        private string[] excute(string oldStr, string[] fileName)
        {
            try
            {
                for (int i = 0; i < fileName.Length; i++ )
                {
                    fileName[i] = oldStr;
                }
                return fileName;
            }
            catch 
            {
                return null;
            }
        }
        /// <summary>
        /// Left counts back so the span ends at start: for "abcdef" with start 3 and length 2 it
        /// keeps "cd", while right keeps "de". A span outside a name throws and gives null, though
        /// earlier entries are already rewritten.
        /// </summary>
        private string[] excute(int start,int length,string position, string[] fileName) 
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        fileName[i] = fileName[i].Substring(start - length + 1, length);
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    fileName[i] = fileName[i].Substring(start, length);
                }
                return fileName;
            }
            catch 
            {
                return null;
            }
        }
        /// <summary>
        /// Keeps one side of start: for "abcdef" with start 3, left keeps "abcd" and right keeps
        /// "def". The all text only selects this overload.
        /// </summary>
        private string[] excute(int start,string allStr,string position,string[] fileName) 
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        fileName[i] = fileName[i].Substring(0, start + 1);
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    fileName[i] = fileName[i].Substring(start,fileName[i].Length-start);
                }
                return fileName;
            }
            catch 
            {
                return null;
            }
        }
        /// <summary>
        /// The marker's first occurrence takes the place of start: for "abc_def" with marker "_"
        /// and length 2, left keeps "c_" and right keeps "_d". A missing marker makes the index
        /// negative, so with a length of one or more the call throws and returns null.
        /// </summary>
        private string[] excute(string indexStr, int length, string position, string[] fileName)
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        fileName[i] = fileName[i].Substring(fileName[i].IndexOf(indexStr) - length+1, length);
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    fileName[i] =fileName[i].Substring(fileName[i].IndexOf(indexStr), length);
                }
                return fileName;
            }
            catch 
            {
                return null;
            }
        }
        /// <summary>
        /// For "abc_def" and marker "_", left keeps "abc_" and right keeps "_def". Without the
        /// marker, left empties the name because IndexOf gives -1 and the length becomes 0, while
        /// right throws and returns null.
        /// </summary>
        private string[] excute(string indexStr, string allStr, string position, string[] fileName) 
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        fileName[i] = fileName[i].Substring(0, fileName[i].IndexOf(indexStr)+1);
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    fileName[i] = fileName[i].Substring(fileName[i].IndexOf(indexStr), fileName[i].Length - fileName[i].IndexOf(indexStr));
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
