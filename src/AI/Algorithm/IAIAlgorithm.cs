/*
 * Contract for an AI routine driven by a BL environment and unit notices.
 */
using System.Collections.Generic;
using GameCore;


namespace AI.Algorithm
{
    public interface IAIAlgorithm
    {
        void Init(BL env_);
        void Notify(BL.AIUnit aiUnit);
        void SetDirty();
        /// <summary>
        /// Runs as a coroutine; the chosen action arrives through callback.
        /// </summary>
        System.Collections.IEnumerator GetOptimizedUnitAction(System.Action<AIUnitAction> callback);
        IEnumerable<Option> GetOptions(IEnumerable<BL.AIUnit> controllablet_attackers);
    }
}
