/*
 * Combines two LevelUpObject values into one condition. Evaluate checks Left with the force flag
 * together with Right's gate, and when Left completes, Completed is raised only while Right's gate
 * is open.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Telravo.LevelUp
{
    public class LevelUpCondition : ConditionBase
    {
        public LevelUpObject Left { get; private set; }
        public LevelUpObject Right { get; private set; }

        public LevelUpCondition(LevelUpObject Left, LevelUpObject Right)
        {
            this.Left = Left;
            this.Right = Right;

            // Subscribes only when both sides exist, so HandleCompletion can use Right without a
            // null check.
            if (Left != null && Right != null)
            {
                Left.OnComplete.AddListener(HandleCompletion);
            }
        }
        
        public override bool Evaluate(bool force)
        {
            // With no Right, the base class decides; with no Left, only Right's gate counts.
            if (Right == null)
            {
                return base.Evaluate(force);
            }
            else if (Left == null)
            {
                return Right.IsGateOpenDefault(false);
            }
            else
            {
                return Left.IsCompletedOrSnapshot(force) && Right.IsGateOpenDefault(false);
            }
        }

        void HandleCompletion()
        {
            if (Right.IsGateOpenDefault(false))
            {
                Completed.Invoke();
            }
        }
    }
}
