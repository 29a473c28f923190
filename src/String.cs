/*
 * Extension helpers that treat null, empty and all-whitespace text alike.
 */
using System.Linq;
namespace DarkNet20.System
{
    public static class String
    {
        public static bool IsNullOrWhiteSpace(this string str)
        {
            return string.IsNullOrEmpty(str) || str.All(char.IsWhiteSpace);
        }

        /// <summary>
        /// True for a null or empty array, or when every element is null or whitespace; one element
        /// with visible text makes it false.
        /// </summary>
        public static bool IsNullOrWhiteSpace(this string[] strArray)
        {
            if (strArray == null || strArray.Length == 0)
            {
                return true;
            }
            for (int i = 0; i < strArray.Length; ++i)
            {
                if (!IsNullOrWhiteSpace(strArray[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
