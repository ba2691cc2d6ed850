/*
 * Interface for equality checks and hash codes that use an IEqualityComparer supplied by the
 * caller.
 */
namespace System.Collections {

    #region Imports

    using System;
#endregion

    public interface IStructuralEquatable {
        bool Equals(Object other, IEqualityComparer comparer);
        int GetHashCode(IEqualityComparer comparer);
    }
}
