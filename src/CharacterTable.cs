/*
 * Builds the set of distinct characters in a text file and writes them to another file in
 * first-seen order. Start reads the input one character at a time. CheckCharInTable appends each
 * unseen character to the shared static table. WriteTableOut then writes the first numChars
 * entries to out.txt.
 */
using System.IO;
using UnityEngine;

public class CharacterTable : MonoBehaviour
{
    public static char[] table;
    public static int numChars;  // text characters in table

    // Use this for initialization
    void Start()
    {
        // Fixed capacity of 16384 distinct characters; numChars counts the filled entries.
        table = new char[16384];
        char ch;
        StreamReader reader = new StreamReader("Latin_in.txt");
        while (reader.EndOfStream != true)
        {
            ch = (char)reader.Read();
            CheckCharInTable(ch);
        }
        reader.Close();
        WriteTableOut();
    }

    public static void CheckCharInTable(char ch)
    {
        int i;
        // Linear scan, so each lookup costs up to numChars comparisons.
        for (i = 0; i < numChars; i++)
        {
            if (table[i] == ch)
            {
                return;
            }
        }
        table[numChars] = ch;       // character is not in the table
        numChars++;
    } // CheckCharInTable

    public static void WriteTableOut()
    {
        int i;
        StreamWriter sw = new StreamWriter("out.txt");
        for (i = 0; i < numChars; i++)
        {
            sw.Write(table[i]);
        }
        sw.Close();
    }
}
