/*
 * Holds one level's speech setup and, through init, turns the underscore-separated speaks string
 * into a list of integer ids.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpeakModelLevel
{
    public const int c_levelOffset = 2001;

    public int ID = 0;
    public int UILevelID = -1;
    public string speaks = "";
    public bool onlyOne = true;
    public bool Background = false;
    public List<int> speaksList;

    /// <summary>
    /// speaksList stays null until init runs, and each call builds a new list; an empty speaks
    /// string gives an empty list, and pieces that fail to parse are dropped, so "3_x_7" gives [3,
    /// 7].
    /// </summary>
    public void init()
    {
        speaksList = new List<int>();
        if (!string.IsNullOrEmpty(speaks))
        {
            string[] texts = speaks.Split('_');
            for (int i = 0; i < texts.Length; i++)
            {
                int temp;
                if (int.TryParse(texts[i], out temp))
                {
                    speaksList.Add(temp);
                }
            }
        }
    }
}
