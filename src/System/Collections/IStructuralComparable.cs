/*
 * Interface that orders this object against another using a comparer supplied by the caller.
 */
namespace System.Collections {

    #region Imports

    using System;
#endregion

    public interface IStructuralComparable {
        int CompareTo(Object other, IComparer comparer);
    }
}
