/*
 * Flags of form kinds; IsOrderType equals Generic combined with Singleton.
 */
using System;

namespace TALRANIA.Net.FormChild
{
    [Flags]
    public enum S21FormCategories
    {
        None        = 0,
        Generic     = 1,
        Singleton   = 2,
        IsOrderType = 3,
    }
}
