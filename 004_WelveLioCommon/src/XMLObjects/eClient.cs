/*
 * Client bit flags, each tagged with an EnumDisplayValue label. NoneSpecified = 0 stands for the
 * empty set, and the other members are distinct bits, so a value can name several clients; for
 * example Outlook | Web is 1 + 8 = 9.
 */
using System;
using PRINETOR.Utils;

namespace WelveLio.Common.XMLObjects
{
    [Flags]
    public enum eClient
    {
        [EnumDisplayValue("None Specified")]
        NoneSpecified = 0,
        [EnumDisplayValue("Outlook")]
        Outlook = 1,
        [EnumDisplayValue("Outlook Laptop Client")]
        OutlookLaptopClient = 2,
        [EnumDisplayValue("Outlook Workstation Client")]
        OutlookWorkstationClient = 4,
        [EnumDisplayValue("Web")]
        Web = 8
    }
}
