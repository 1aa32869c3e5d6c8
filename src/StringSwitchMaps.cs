/*
 * Holds four static string-to-int dictionaries; each starts null because none has an initializer.
 */
using System.Collections.Generic;

internal class StringSwitchMaps
{
    internal static Dictionary<string, int> Map0;

    internal static Dictionary<string, int> Map1;

    internal static Dictionary<string, int> Map2;

    internal static Dictionary<string, int> Map3;
}
