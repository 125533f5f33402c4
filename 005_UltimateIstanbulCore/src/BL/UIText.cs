/*
 * Pairs an interface text key with its English and Turkish strings, so one row gives both
 * translations of a label.
 */
using System;
using UltimateIstanbul.Core.BL.Contracts;
using UltimateIstanbul.Core.Enums;
using SQLite.Net.Attributes;

namespace UltimateIstanbul.Core.BL
{
    public class UIText : BusinessEntityBase
    {
        public UILanguageText Key { get; set; }
        public String English { get; set; }
        public String Turkish { get; set; }

        public UIText()
        {

        }
    }
}
