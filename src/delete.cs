/*
 * Deletes from the names in the array either one span per name or each occurrence of a quoted
 * text, as a command string describes. The command is matched against regular expressions in a
 * fixed order, and the first that fits decides the excute overload and its arguments: index and
 * length, index and all, quoted marker and length, quoted marker and all, or the bare quoted text.
 * Results are written back into the given array, which is returned. If nothing matches or any step
 * throws, null is returned.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace interpreterBLL
{
    public class delete : expression
    {
        public override string[] interpret(string functionCode, string[] fileName)
        {
            try{
                string[] parameter;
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
                    parameter = newCode.Split(',');
                    return excute(parameter[0].Substring(1, parameter[0].Length - 2), Convert.ToInt32(parameter[1]), parameter[2],fileName);
                }
                newCode = Regex.Match(functionCode, @""".+"",all,left|"".+"",all,right").ToString();
                if ("" != newCode)
                {
                    parameter = newCode.Split(',');
                    return excute(parameter[0].Substring(1,parameter[0].Length-2),parameter[1],parameter[2],fileName);
                }
                // Tried last because this pattern also matches the quoted part of each longer
                // quoted form. The quotes enclose at least one character.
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
        /// Replace drops every occurrence, not just the first: text "_" turns "a_b_c" into "abc".
        /// </summary>
        private string[] excute(string oldStr, string[] fileName)
        {
            try
            {
                for (int i = 0; i < fileName.Length; i++ )
                {
                    fileName[i] = fileName[i].Replace(oldStr, "");
                }
                return fileName;
            }
            catch 
            {
                return null;
            }
        }
        /// <summary>
        /// Left removes the length characters ending at start, right those beginning at start:
        /// "abcdef" with start 3 and length 2 becomes "abef" or "abcf". A span outside the name
        /// throws, and the catch returns null although earlier entries have already changed.
        /// </summary>
        private string[] excute(int start,int length,string position, string[] fileName) 
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        fileName[i] = fileName[i].Remove(start - length + 1, length);
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    fileName[i] = fileName[i].Remove(start, length);
                }
                return fileName;
            }
            catch 
            {
                return null;
            }
        }
        /// <summary>
        /// Left drops the first start+1 characters and right everything from start on: with start
        /// 3, "abcdef" becomes "ef" or "abc". The all text only selects this overload.
        /// </summary>
        private string[] excute(int start,string allStr,string position,string[] fileName) 
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        fileName[i] = fileName[i].Remove(0, start + 1);
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    fileName[i] = fileName[i].Remove(start,fileName[i].Length-start);
                }
                return fileName;
            }
            catch 
            {
                return null;
            }
        }
        /// <summary>
        /// The marker's first occurrence replaces the numeric start: "abc_def" with marker "_" and
        /// length 2 becomes "abdef" on the left and "abcef" on the right. A missing marker makes
        /// the start negative, so for a length of one or more the call throws and returns null.
        /// </summary>
        private string[] excute(string indexStr, int length, string position, string[] fileName)
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        fileName[i] = fileName[i].Remove(fileName[i].IndexOf(indexStr) - length + 1, length);
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    fileName[i] =fileName[i].Remove(fileName[i].IndexOf(indexStr), length);
                }
                return fileName;
            }
            catch 
            {
                return null;
            }
        }
        /// <summary>
        /// Left drops through the marker's first character and right drops from the marker to the
        /// end, so "abc_def" becomes "def" or "abc". A name without the marker is unchanged on the
        /// left, but on the right it throws and null is returned.
        /// </summary>
        private string[] excute(string indexStr, string allStr, string position, string[] fileName) 
        {
            try
            {
                if ("left" == position)
                {
                    for (int i = 0; i < fileName.Length; i++)
                    {
                        fileName[i] = fileName[i].Remove(0, fileName[i].IndexOf(indexStr)+1);
                    }
                    return fileName;
                }
                for (int i = 0; i < fileName.Length; i++)
                {
                    fileName[i] = fileName[i].Remove(fileName[i].IndexOf(indexStr), fileName[i].Length - fileName[i].IndexOf(indexStr));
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
