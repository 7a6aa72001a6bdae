/*
 * Two pair types hold a Begin and an End value, with ordered value equality, a hash built from
 * both members, and "Begin,End" text. NEsPair is serializable and takes any T. Pair requires
 * ICloneable members and adds Clone, which copies both members into a new pair. Equality, hashing
 * and ToString call methods on both members, so a pair with a null member throws.
 */
using System;

namespace BelteTia
{
    [Serializable]
    public class NEsPair<T>
    {
        public T Begin { get; set; }
        public T End { get; set; }
        /// <summary>
        /// XORs the two hashes only when they differ: for ints, (5,3) gives 5^3=6 and (5,5) gives 5
        /// rather than 0; (3,5) also gives 6 but is not equal to (5,3).
        /// </summary>
        public override int GetHashCode()
        {
            int beginHash = this.Begin.GetHashCode();
            if (this.End.GetHashCode() != beginHash)
            {
                beginHash ^= this.End.GetHashCode();
            }
            return beginHash;
        }
        /// <summary>
        /// A null or differently typed obj gives false; otherwise Begin and End must each match in
        /// order.
        /// </summary>
        public override bool Equals(object obj)
        {
            NEsPair<T> pair = obj as NEsPair<T>;
            if (pair == null)
            {
                return false;
            }
            if (pair.Begin.Equals(this.Begin))
            {
                if (pair.End.Equals(this.End))
                {
                    return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            return string.Format("{0},{1}", Begin.ToString(), End.ToString());
        }
    }

    public class Pair<T> where T : ICloneable
    {
        public T Begin { get; set; }
        public T End { get; set; }

        /// <summary>
        /// Uses the same hash rule as NEsPair.
        /// </summary>
        public override int GetHashCode()
        {
            int beginHash = this.Begin.GetHashCode();
            if (this.End.GetHashCode() != beginHash)
            {
                beginHash ^= this.End.GetHashCode();
            }
            return beginHash;
        }
        public override bool Equals(object obj)
        {
            Pair<T> pair = obj as Pair<T>;
            if (pair == null)
            {
                return false;
            }
            if (pair.Begin.Equals(this.Begin))
            {
                if (pair.End.Equals(this.End))
                {
                    return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            return string.Format("{0},{1}", Begin.ToString(), End.ToString());
        }

        /// <summary>
        /// Returns object, so callers must cast the result back to Pair&lt;T&gt;.
        /// </summary>
        public object Clone()
        {
            // Each member is cloned through its own Clone.
            return new Pair<T>
            {
                Begin = (T)Begin.Clone(),
                End = (T)End.Clone()
            };
        }
    }
}
