/*
 * Converts between a pair of integers and a two-character input number. The first character is a
 * decimal digit, and the second is a digit or a letter, where letters stand for 10 upward. For
 * example, (3, 11) and "3B" convert to each other.
 */
using System;

namespace PJLinkTEST4common
{
    public static class Cls_InputNumber
    {
        public static string convGuiNum2InputNum(int p1, int p2)
        {
            return string.Format("{0}{1}",
                (Char)(p1 + '0'),
                (Char)((p2 >= 10) ? (p2 + 'A' - 10) : (p2 + '0')));
        }
        /// <summary>
        /// Lowercase letters are accepted, any other character yields 0, and a string shorter than
        /// two characters throws.
        /// </summary>
        public static void convInputNum2GuiNum(string param, out int p1, out int p2)
        {
            char c;

            c = param[0];
            p1 = 0;
            if ('0' <= c && c <= '9')
            {
                p1 = c - '0';
            }

            c = param[1];
            p2 = 0;
            if ('0' <= c && c <= '9')
            {
                p2 = c - '0';
            }
            else if ('A' <= c && c <= 'Z')
            {
                p2 = c - 'A' + 10;
            }
            else if ('a' <= c && c <= 'z')
            {
                p2 = c - 'a' + 10;
            }
        }
    }
}
