/*
 * Drives a scripted sequence of visual effects, audio and delayed shell spawns through helpers
 * inherited from Defense.LevelGame.Action. Each public entry point (Begine and the StartWave
 * methods) spawns one effect at a fixed point and a second at the zero vector, plays one audio
 * cue, then schedules a callback. Every callback except Begine's calls one of the private
 * FollowUpShell methods, each of which spawns a single shell with fixed index, variant, collision
 * type, flag and lane. The class holds no fields, so waves share no state and can be called in any
 * order, while several waves schedule the same follow-up.
 */
namespace Defense.Actions
{
    using System;
    using UnityEngine;

    /// <summary>
    /// Implements IActionScript; the public methods take a string argument, while the FollowUpShell
    /// methods are private and reached only from the delayed callbacks below. Several follow-ups
    /// are shared: for example FollowUpShell13 is scheduled by StartWave09, StartWave16 and
    /// StartWave20, so editing it changes all three waves.
    /// </summary>
    public class Freeze_1_create : Defense.LevelGame.Action, IActionScript
    {
        /// <summary>
        /// Reached only from StartWave18, after a delay of 1433.
        /// </summary>
        private void FollowUpShell01()
        {
            this.SpawnShellAtPoint(1, 0, new Vector2(), Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
        }

        public void StartWave01(string arg)
        {
            // The first effect uses this literal point; the local is then reset before the second
            // call, so the point is not carried over to it.
            Vector2 vector = new Vector2(723f, 377f);
            this.SpawnEffectNode(8, 0, vector, false, Defense.LevelGame.SpawnLane.Left);
            // index and variant go in the first two argument positions, the same order as the
            // literal 8, 0 in the preceding call.
            int index = 4;
            int variant = 1;
            // new Vector2() is the zero vector (0, 0), so the second effect receives a zero vector
            // argument regardless of the point above.
            vector = new Vector2();
            this.SpawnEffectOnController(index, variant, vector, true, Defense.LevelGame.SpawnLane.Left);
            this.PlayAudioOneShot(1);
            // The shell spawn is deferred: the delegate captures this and runs FollowUpShell15
            // only when the callback fires, after StartWave01 has already returned.
            base.DelayedCallback(994f, delegate {
                this.FollowUpShell15();
            });
        }

        private void FollowUpShell02()
        {
            // Shared by StartWave02 (delay 1058) and StartWave03 (delay 1099), so both waves end
            // with the same HeroCollision shell on the right lane.
            this.SpawnShellAt(1, 1, new Vector2(), Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Right);
        }

        public void StartWave02(string arg)
        {
            Vector2 vector = new Vector2(59f, 1121f);
            this.SpawnEffectFromController(6, 0, vector, false, Defense.LevelGame.SpawnLane.Right);
            int index = 7;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffectAt(index, variant, vector, true, Defense.LevelGame.SpawnLane.Left);
            // PlayBgm is used by StartWave02, StartWave08, StartWave15 and StartWave23, with
            // argument 0 only in StartWave15.
            this.PlayBgm(1);
            base.DelayedCallback(1058f, delegate {
                this.FollowUpShell02();
            });
        }

        private void FollowUpShell03()
        {
            // Reached only from StartWave14, through DelayedCallbackAlt with a delay of 88.
            this.SpawnShell(0, 1, new Vector2(), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Left);
        }

        private void FollowUpShell04()
        {
            // Shared by StartWave12 (delay 417) and StartWave13 (delay 1675).
            this.SpawnShellAt(1, 1, new Vector2(), Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
        }

        private void FollowUpShell05()
        {
            // Reached only from StartWave22; it passes the same arguments as FollowUpShell04, but
            // to SpawnShell rather than SpawnShellAt.
            this.SpawnShell(1, 1, new Vector2(), Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
        }

        public void StartWave03(string arg)
        {
            Vector2 vector = new Vector2(404f, 1821f);
            // Both effects in this wave go through SpawnEffectOnController: the first at the
            // literal point on the left lane, the second at the zero vector on the right lane.
            this.SpawnEffectOnController(4, 0, vector, false, Defense.LevelGame.SpawnLane.Left);
            int index = 6;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffectOnController(index, variant, vector, false, Defense.LevelGame.SpawnLane.Right);
            this.PlayAudioOnAsset(0);
            base.DelayedCallback(1099f, delegate {
                this.FollowUpShell02();
            });
        }

        private void FollowUpShell06()
        {
            // Scheduled by StartWave07 (delay 7) and StartWave17 (delay 5), the two shortest
            // delays among the StartWave methods.
            this.SpawnShell(0, 0, new Vector2(), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
        }

        public void StartWave04(string arg)
        {
            Vector2 vector = new Vector2(357f, 747f);
            this.SpawnEffectAt(4, 0, vector, true, Defense.LevelGame.SpawnLane.Right);
            int index = 2;
            int variant = 1;
            vector = new Vector2();
            this.SpawnEffectFromOthers(index, variant, vector, true, Defense.LevelGame.SpawnLane.Right);
            this.PlayAudioFromController(0);
            // StartWave24 schedules this same FollowUpShell07, but after 1909 instead of 182.
            base.DelayedCallback(182f, delegate {
                this.FollowUpShell07();
            });
        }

        private void FollowUpShell07()
        {
            // Same shell index, variant, collision type and lane as FollowUpShell02, but with the
            // flag false instead of true.
            this.SpawnShellAt(1, 1, new Vector2(), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
        }

        public void StartWave05(string arg)
        {
            Vector2 vector = new Vector2(1092f, 102f);
            this.SpawnEffect(0, 0, vector, false, Defense.LevelGame.SpawnLane.Left);
            int index = 0;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffectOnController(index, variant, vector, true, Defense.LevelGame.SpawnLane.Left);
            this.PlayAudio(0);
            // FollowUpShell09 is shared with StartWave06, which waits 679 instead of 382.
            base.DelayedCallback(382f, delegate {
                this.FollowUpShell09();
            });
        }

        public void StartWave06(string arg)
        {
            Vector2 vector = new Vector2(1462f, 328f);
            this.SpawnEffectFromOthers(0, 1, vector, false, Defense.LevelGame.SpawnLane.Left);
            int index = 2;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffectNode(index, variant, vector, false, Defense.LevelGame.SpawnLane.Left);
            this.PlayAudioOnAsset(0);
            base.DelayedCallback(679f, delegate {
                this.FollowUpShell09();
            });
        }

        public void StartWave07(string arg)
        {
            Vector2 vector = new Vector2(1910f, 1715f);
            this.SpawnEffectFromOthers(5, 1, vector, false, Defense.LevelGame.SpawnLane.Left);
            int index = 8;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffectFromController(index, variant, vector, false, Defense.LevelGame.SpawnLane.Left);
            this.PlayAudioOnAsset(0);
            base.DelayedCallback(7f, delegate {
                this.FollowUpShell06();
            });
        }

        public void StartWave08(string arg)
        {
            Vector2 vector = new Vector2(1236f, 899f);
            this.SpawnEffectFromOthers(1, 1, vector, true, Defense.LevelGame.SpawnLane.Left);
            int index = 1;
            int variant = 1;
            vector = new Vector2();
            this.SpawnEffectFromController(index, variant, vector, false, Defense.LevelGame.SpawnLane.Right);
            this.PlayBgm(1);
            // Uses DelayedCallbackAlt through this rather than base.DelayedCallback; a call
            // through base always binds to the base class implementation, while
            // this.DelayedCallbackAlt follows normal member lookup and virtual dispatch, so the
            // two forms can behave differently if either is overridden in a subclass.
            this.DelayedCallbackAlt(1404f, delegate {
                this.FollowUpShell12();
            });
        }

        private void FollowUpShell08()
        {
            // Reached only from StartWave19, after a delay of 1312.
            this.SpawnShellAtPoint(1, 1, new Vector2(), Defense.LevelGame.CollisionType.UnitCollision, true, Defense.LevelGame.SpawnLane.Right);
        }

        private void FollowUpShell09()
        {
            // Differs from FollowUpShell14 only in collision type: UnitCollision here,
            // HeroCollision there.
            this.SpawnShell(1, 0, new Vector2(), Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
        }

        public void StartWave09(string arg)
        {
            Vector2 vector = new Vector2(1032f, 1653f);
            this.SpawnEffectFromController(4, 1, vector, false, Defense.LevelGame.SpawnLane.Right);
            int index = 8;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffectAt(index, variant, vector, true, Defense.LevelGame.SpawnLane.Left);
            this.PlayAudio(0);
            // FollowUpShell13 is also scheduled by StartWave16 and StartWave20, but those go
            // through base.DelayedCallback.
            this.DelayedCallbackAlt(1388f, delegate {
                this.FollowUpShell13();
            });
        }

        public void StartWave10(string arg)
        {
            Vector2 vector = new Vector2(173f, 1328f);
            this.SpawnEffectFromController(2, 0, vector, true, Defense.LevelGame.SpawnLane.Right);
            int index = 1;
            int variant = 1;
            vector = new Vector2();
            this.SpawnEffectFromOthers(index, variant, vector, true, Defense.LevelGame.SpawnLane.Left);
            this.PlayAudioOneShot(1);
            // Only StartWave10 schedules FollowUpShell10.
            this.DelayedCallbackAlt(1595f, delegate {
                this.FollowUpShell10();
            });
        }

        public void StartWave11(string arg)
        {
            Vector2 vector = new Vector2(1150f, 1027f);
            this.SpawnEffectOnController(6, 1, vector, false, Defense.LevelGame.SpawnLane.Left);
            int index = 1;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffectFromOthers(index, variant, vector, false, Defense.LevelGame.SpawnLane.Left);
            this.PlayAudio(0);
            // Only StartWave11 schedules FollowUpShell11, after a delay of 38.
            this.DelayedCallbackAlt(38f, delegate {
                this.FollowUpShell11();
            });
        }

        public void StartWave12(string arg)
        {
            Vector2 vector = new Vector2(1749f, 650f);
            this.SpawnEffectOnController(6, 0, vector, false, Defense.LevelGame.SpawnLane.Left);
            int index = 5;
            int variant = 1;
            vector = new Vector2();
            this.SpawnEffectAt(index, variant, vector, true, Defense.LevelGame.SpawnLane.Right);
            this.PlayAudio(1);
            base.DelayedCallback(417f, delegate {
                this.FollowUpShell04();
            });
        }

        public void StartWave13(string arg)
        {
            Vector2 vector = new Vector2(467f, 524f);
            // Both effects use SpawnEffect: index 2, variant 1 at the literal point on the left
            // lane, then index 4, variant 1 at the zero vector on the right lane.
            this.SpawnEffect(2, 1, vector, true, Defense.LevelGame.SpawnLane.Left);
            int index = 4;
            int variant = 1;
            vector = new Vector2();
            this.SpawnEffect(index, variant, vector, true, Defense.LevelGame.SpawnLane.Right);
            this.PlayAudioOnAsset(0);
            base.DelayedCallback(1675f, delegate {
                this.FollowUpShell04();
            });
        }

        public void StartWave14(string arg)
        {
            Vector2 vector = new Vector2(1995f, 448f);
            this.SpawnEffectNode(0, 0, vector, false, Defense.LevelGame.SpawnLane.Right);
            int index = 4;
            int variant = 1;
            vector = new Vector2();
            this.SpawnEffectFromController(index, variant, vector, false, Defense.LevelGame.SpawnLane.Right);
            this.PlayAudioOnAsset(1);
            this.DelayedCallbackAlt(88f, delegate {
                this.FollowUpShell03();
            });
        }

        public void StartWave15(string arg)
        {
            Vector2 vector = new Vector2(1779f, 1209f);
            this.SpawnEffectFromController(0, 0, vector, false, Defense.LevelGame.SpawnLane.Right);
            int index = 8;
            int variant = 1;
            vector = new Vector2();
            this.SpawnEffectFromOthers(index, variant, vector, true, Defense.LevelGame.SpawnLane.Right);
            this.PlayBgm(0);
            // FollowUpShell14 is reached only from here.
            base.DelayedCallback(981f, delegate {
                this.FollowUpShell14();
            });
        }

        private void FollowUpShell10()
        {
            // FollowUpShell10 and FollowUpShell11 both call SpawnShellAtPoint with index 0,
            // variant 0 and HeroCollision; they differ in the flag (true against false) and the
            // lane (Left against Right).
            this.SpawnShellAtPoint(0, 0, new Vector2(), Defense.LevelGame.CollisionType.HeroCollision, true, Defense.LevelGame.SpawnLane.Left);
        }

        private void FollowUpShell11()
        {
            this.SpawnShellAtPoint(0, 0, new Vector2(), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
        }

        private void FollowUpShell12()
        {
            // FollowUpShell12 and FollowUpShell13 pass identical arguments to SpawnShellAt, but
            // they are separate methods, so changing one does not affect the waves that schedule
            // the other.
            this.SpawnShellAt(0, 1, new Vector2(), Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
        }

        public void StartWave16(string arg)
        {
            Vector2 vector = new Vector2(287f, 1382f);
            this.SpawnEffectNode(8, 1, vector, true, Defense.LevelGame.SpawnLane.Left);
            int index = 0;
            int variant = 0;
            vector = new Vector2();
            // Both effects in this wave go through SpawnEffectNode, with index and variant 8, 1 at
            // the point and 0, 0 at the zero vector.
            this.SpawnEffectNode(index, variant, vector, false, Defense.LevelGame.SpawnLane.Right);
            this.PlayAudioFromController(0);
            base.DelayedCallback(1103f, delegate {
                this.FollowUpShell13();
            });
        }

        public void StartWave17(string arg)
        {
            Vector2 vector = new Vector2(754f, 165f);
            this.SpawnEffect(2, 1, vector, true, Defense.LevelGame.SpawnLane.Right);
            int index = 3;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffectNode(index, variant, vector, true, Defense.LevelGame.SpawnLane.Left);
            this.PlayAudioOneShot(1);
            this.DelayedCallbackAlt(5f, delegate {
                this.FollowUpShell06();
            });
        }

        public void StartWave18(string arg)
        {
            Vector2 vector = new Vector2(1840f, 1613f);
            this.SpawnEffectNode(7, 0, vector, true, Defense.LevelGame.SpawnLane.Right);
            int index = 4;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffectOnController(index, variant, vector, true, Defense.LevelGame.SpawnLane.Right);
            this.PlayAudio(0);
            base.DelayedCallback(1433f, delegate {
                // FollowUpShell01 is reached only from this wave.
                this.FollowUpShell01();
            });
        }

        private void FollowUpShell13()
        {
            this.SpawnShellAt(0, 1, new Vector2(), Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Left);
        }

        /// <summary>
        /// The parameterless constructor sets nothing, because the class declares no fields; every
        /// call works only from its own literals.
        /// </summary>
        public Freeze_1_create()
        {
        }

        private void FollowUpShell14()
        {
            this.SpawnShell(1, 0, new Vector2(), Defense.LevelGame.CollisionType.HeroCollision, false, Defense.LevelGame.SpawnLane.Right);
        }

        public void Begine(string arg)
        {
            // Begine follows the same pattern as the wave methods but starts from an explicit (0,
            // 0) point, so both of its effect calls receive a zero vector.
            Vector2 vector = new Vector2(0f, 0f);
            this.SpawnEffectFromOthers(3, 0, vector, false, Defense.LevelGame.SpawnLane.Right);
            int index = 2;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffectFromOthers(index, variant, vector, false, Defense.LevelGame.SpawnLane.Left);
            this.PlayAudioOneShot(0);
            // Unlike the waves, this callback spawns its shell inline instead of through a
            // FollowUpShell method. Its delay of 0.4 goes to the same base.DelayedCallback as the
            // 994 in StartWave01, so it is measured in the same unit.
            base.DelayedCallback(0.4f, delegate {
                this.SpawnShellAt(0, 0, new Vector2(), Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
            });
        }

        public void StartWave19(string arg)
        {
            Vector2 vector = new Vector2(1585f, 1108f);
            this.SpawnEffectOnController(5, 1, vector, false, Defense.LevelGame.SpawnLane.Left);
            int index = 5;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffectOnController(index, variant, vector, false, Defense.LevelGame.SpawnLane.Left);
            this.PlayAudioFromController(1);
            this.DelayedCallbackAlt(1312f, delegate {
                this.FollowUpShell08();
            });
        }

        public void StartWave20(string arg)
        {
            Vector2 vector = new Vector2(1306f, 225f);
            this.SpawnEffect(3, 1, vector, false, Defense.LevelGame.SpawnLane.Left);
            int index = 5;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffect(index, variant, vector, false, Defense.LevelGame.SpawnLane.Right);
            this.PlayAudioOnAsset(1);
            base.DelayedCallback(1308f, delegate {
                this.FollowUpShell13();
            });
        }

        private void FollowUpShell15()
        {
            // Shared by StartWave01 (base.DelayedCallback, 994) and StartWave21
            // (DelayedCallbackAlt, 1817).
            this.SpawnShell(0, 0, new Vector2(), Defense.LevelGame.CollisionType.UnitCollision, false, Defense.LevelGame.SpawnLane.Right);
        }

        public void StartWave21(string arg)
        {
            Vector2 vector = new Vector2(1666f, 1460f);
            this.SpawnEffectAt(5, 0, vector, false, Defense.LevelGame.SpawnLane.Right);
            int index = 8;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffectFromController(index, variant, vector, false, Defense.LevelGame.SpawnLane.Left);
            this.PlayAudioOneShot(0);
            this.DelayedCallbackAlt(1817f, delegate {
                this.FollowUpShell15();
            });
        }

        public void StartWave22(string arg)
        {
            Vector2 vector = new Vector2(374f, 852f);
            this.SpawnEffectAt(0, 1, vector, true, Defense.LevelGame.SpawnLane.Right);
            int index = 3;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffect(index, variant, vector, true, Defense.LevelGame.SpawnLane.Right);
            // PlayAudioFromItem is used only by StartWave22 and StartWave24, both with argument 1.
            this.PlayAudioFromItem(1);
            this.DelayedCallbackAlt(1852f, delegate {
                this.FollowUpShell05();
            });
        }

        public void StartWave23(string arg)
        {
            Vector2 vector = new Vector2(1981f, 801f);
            this.SpawnEffectOnController(8, 0, vector, true, Defense.LevelGame.SpawnLane.Right);
            int index = 0;
            int variant = 1;
            vector = new Vector2();
            this.SpawnEffectOnController(index, variant, vector, false, Defense.LevelGame.SpawnLane.Left);
            // StartWave23 reaches FollowUpShell12 through base.DelayedCallback after 719, whereas
            // StartWave08 reaches it through DelayedCallbackAlt after 1404.
            this.PlayBgm(1);
            base.DelayedCallback(719f, delegate {
                this.FollowUpShell12();
            });
        }

        public void StartWave24(string arg)
        {
            Vector2 vector = new Vector2(1532f, 1991f);
            this.SpawnEffect(4, 0, vector, true, Defense.LevelGame.SpawnLane.Left);
            int index = 3;
            int variant = 0;
            vector = new Vector2();
            this.SpawnEffectNode(index, variant, vector, true, Defense.LevelGame.SpawnLane.Right);
            this.PlayAudioFromItem(1);
            // 1909 is the longest delay scheduled in this class; the follow-up is the same
            // FollowUpShell07 that StartWave04 schedules after 182.
            this.DelayedCallbackAlt(1909f, delegate {
                this.FollowUpShell07();
            });
        }
    }
}
