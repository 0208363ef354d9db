/*
 * Checks only the trimmed text's ends for a matching brace or bracket pair, so "{ x }" passes and
 * the content is never parsed.
 */
using System;

namespace SyvoMex.Tools.Format
{
    public class JsonTools
    {
        public static bool IsValidJson(string strInput)
        {
            strInput = strInput.Trim();
            if ((strInput.StartsWith("{") && strInput.EndsWith("}")) || (strInput.StartsWith("[") && strInput.EndsWith("]")))
            {
                return true;
            }
            return false;
        }
    }
}
