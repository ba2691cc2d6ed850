/*
 * Small contracts: stream serialization, and float evaluation of params and nodes through a
 * string-to-float converter.
 */
using System.IO;

namespace GameCore
{
    public interface BLSerializable
    {
        void Serialize(Stream writer);
        void Deserialize(Stream reader);
    }

    // スキル効果計算用
    public interface IParam<T>
    {
        T getParam(System.Func<string, float> convert);
    }

    public interface INode {
        float Eval(System.Func<string, float> convert);
    }
}
