/*
 * Exposes a single static string-to-int dictionary that stays null until some code assigns it.
 */
using System.Collections.Generic;
using System.Resources;

internal class LookupTable
{
    internal static Dictionary<string, int> Entries = null;

}
