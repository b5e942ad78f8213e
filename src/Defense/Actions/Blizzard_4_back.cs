/*
 * Heals this action by a tenth of the active hero's maximum health and calls RestoreMana with 10,
 * both after a 0.6-second delay, using values fixed when Begine runs.
 */
namespace Defense.Actions
{
    public class Blizzard_4_back : Defense.LevelGame.Action, IActionScript
    {
        public void Begine(string eventName)
        {
            Defense.LevelGame.HeroMechanic hero;
            Blizzard_4_back.HitContext context = new Blizzard_4_back.HitContext();
            context.Owner = this;
            hero = Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.ActiveHero;
            // This is read now, not when the callback fires, so a later change to MaxHealth leaves
            // the heal unchanged. For example, MaxHealth 500 gives 50.
            context.Amount = hero.MaxHealth * 0.1f;
            context.Level = 10;
            this.DelayedCallback(0.6f, new System.Action(context.LogMonsterHitBack));
        }

        private sealed class HitContext
        {
            internal float Amount;

            internal int Level;

            internal Blizzard_4_back Owner;

            /// <summary>
            /// This runs once per Begine call, through DelayedCallback.
            /// </summary>
            internal void LogMonsterHitBack()
            {
                UnityEngine.Debug.Log((object)"++++ Monster Hit Back ++++");
                this.Owner.Heal(this.Amount);
                this.Owner.RestoreMana(this.Level);
            }
        }
    }
}
