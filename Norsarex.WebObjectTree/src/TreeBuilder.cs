/*
 * Writes and reads tree path segments shaped KeyValue:[name]value. BuildKeyValueKeyPath appends
 * such a segment to a path. ReturnKeyValueParam turns such a path into the path of its names or of
 * its values, using SplitBracketedKey to cut each segment at its first closing bracket.
 */
using System;
using System.Web;

namespace Norsarex.WebObjectTree
{
    /// <summary>
    /// 提供建立 Tree 時所需要用到的處理方法
    /// </summary>
    internal static class TreeBuilder
    {   
        //提供給KeyValue:[][]使用
        private static string[] SplitBracketedKey(string inputString)
        {
            // Both parts stay empty unless the input is longer than two characters, starts with
            // '[' and has a later ']'.
            string[] returnString = new string[2]{"",""};
            if (inputString.Length > 2 && inputString[0] == '[')
            {
                int closeBracketIndex = inputString.IndexOf(']',1);
                if (closeBracketIndex != -1)
                {
                    returnString[0] = inputString.Substring(1, closeBracketIndex-1);
                    returnString[1] = inputString.Substring(closeBracketIndex + 1);
                }
            }
            return returnString;
        }

        /// <summary>
        /// 提供給 大部分有 KeyValue 功能的參數
        /// </summary>
        /// <param name="param">參數值</param>
        /// <param name="index">第幾組值[0]參數名稱[1]參數KeyValue值</param>
        static internal string ReturnKeyValueParam(string param , int index)
        {
            string returnString = param;
            // Null, empty and "/" come back unchanged; otherwise index must be 0 for names or 1
            // for values.
            if (returnString != null && returnString != "" && returnString != "/")
            {
                string[] tmpArr;
                int pointKeyValue = returnString.IndexOf("KeyValue:[");
                if (pointKeyValue == 0)
                {
                    // Dropping the nine characters of "KeyValue:" keeps the '[' that
                    // SplitBracketedKey needs.
                    returnString= returnString.Substring(9);
                    tmpArr = SplitBracketedKey(returnString);
                    returnString = tmpArr[index];
                }
                else if (pointKeyValue != -1)
                {
                    // For "/a/KeyValue:[id]7" this yields "/a" and "[id]7", so index 1 gives
                    // "/a/7" and index 0 gives "/a/id".
                    string[] tmpStrArr = returnString.Split(new string[1]{"/KeyValue:"}, StringSplitOptions.None);
                    returnString = tmpStrArr[0];
                    int tmpStrArrLength = tmpStrArr.Length;
                    for (pointKeyValue = 1; pointKeyValue < tmpStrArrLength; pointKeyValue++)
                    {
                        tmpArr = SplitBracketedKey(tmpStrArr[pointKeyValue]);
                        returnString = returnString + "/" + tmpArr[index];
                    }
                }
            }
            return returnString;
        }

        static internal string BuildKeyValueKeyPath(string orgkeyValuePath , string name , string value )
        {
            string returnString = orgkeyValuePath;
            // Null and "/" count as empty so a root path does not produce "//"; a null name or
            // value is simply left out.
            if (returnString == null || returnString == "/") { returnString = "";}

            returnString += "/" ;
            if (name != null ) { returnString = returnString + "KeyValue:[" + name + "]"; }
            if (value != null) { returnString += value; }

            return returnString;
        }
    }
}
