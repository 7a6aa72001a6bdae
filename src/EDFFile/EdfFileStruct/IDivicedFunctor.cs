/*
 * Declares one operation that takes another T and returns a T.
 */
namespace BelteTia.EDFFile.EdfFileStruct
{
    internal interface IDivicedFunctor<T> where T : EdfDataBase
    {
        T DivicedValue(T other);
    }
}
