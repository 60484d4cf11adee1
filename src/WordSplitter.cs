/*
 * Lazily splits a string into words with an iterator, so no work is done until the result is
 * enumerated.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal sealed class WordSplitter
{
    public static IEnumerable<string> Split(string s, bool lettersOnly)
    {
        StringBuilder word = new StringBuilder();
        int i;
        int length;

        // The appended space ensures the final word is yielded; adjacent separators yield empty
        // strings, for example "a  b" gives "a", "", "b".
        s = s.Trim() + " ";
        length = s.Length;
        if (lettersOnly)
        {
            for (i = 0; i < length; i++)
            {
                // With lettersOnly, any non-letter splits a word, so "it's" yields "it" and "s".
                if (char.IsLetter(s[i]))
                {
                    word.Append(s[i]);
                    continue;
                }

                yield return word.ToString();
                word = new StringBuilder();
            }
        }
        else
        {
            for (i = 0; i < length; i++)
            {
                if (s[i] != ' ')
                {
                    word.Append(s[i]);
                    continue;
                }

                yield return word.ToString();
                word = new StringBuilder();
            }
        }
    }
}
