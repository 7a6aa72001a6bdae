/*
 * Serializable DataBaseInfo subtype that adds no members and has an empty constructor.
 */
using System;

namespace BelteTia.EDFFile.EdfFileStruct
{
    [Serializable]
    public class PressureFile : DataBaseInfo
    {
        public PressureFile()
        {

        }
    }
}
