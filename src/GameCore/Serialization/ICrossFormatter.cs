/*
 * Saves or loads a root id, type objects and tree objects to or from a stream.
 */
using UnityEngine;
using System.IO;

namespace GameCore.Serialization
{
    public interface ICrossFormatter
    {
        void Save(int rootId, TypeObject[] objects, TreeObject[] trees, Stream stream);
        void Load(Stream stream, out int rootId, out TypeObject[] objects, out TreeObject[] trees);
    }
}
