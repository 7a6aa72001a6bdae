/*
 * Holds one year-month entry as plain public fields: year, month, a day count, and integer Left
 * and Right values.
 */
using System.Windows.Forms;

using System.Runtime.Remoting.Messaging;
using BelteTia.EDFFile;
using BelteTia.EDFFile.EdfFileStruct;
using System.Runtime.Remoting.Contexts;

namespace BelteTia.DrawItem
{
        public struct YearMonthDay
        {

            public int Year;

            public int Month;

            public int DayCount;

            public int Left;

            public int Right;
        }
}
