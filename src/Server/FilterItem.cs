/*
 * FilterItem holds a named on/off filter with an optional log file, and ToString renders it as
 * text. For example, Name "A", Enabled true and LogFile "x.log" give "A = ON , LogFile = x.log".
 * CategoryFilterItem adds a category and three strings.
 */
using System;

namespace BelneLia.CIMIO.Management.Server
{
    internal class FilterItem
    {
        public FilterItem()
        {
            // Empty strings make ToString and SeparateLogFile work before any property is set.
            Enabled = false;
            Name = "";
            LogFile = "";
        }

        public bool Enabled
        {
            get; set;
        }

        public string Name
        {
            get; set;
        }

        public string LogFile
        {
            get; set;
        }

        /// <summary>
        /// True for any LogFile of non-zero length, so an empty string means no separate log.
        /// </summary>
        public bool SeparateLogFile => LogFile.Length > 0;

        public override string ToString()
        {
            var res = "";
            res = Name + " = ";
            res += Enabled ? "ON" : "OFF";
            if (SeparateLogFile)
            {
                res += " , LogFile = ";
                res += LogFile;
            }
            return res;
        }
    }

    internal class CategoryFilterItem : FilterItem
    {
        public enum Category
        {
            LogiclSocket,
            Message,
            Application
        }

        public string Details;
        public string MessageType;
        public string TransactionType;

        public Category Type
        {
            get; set;
        }
    }
}
