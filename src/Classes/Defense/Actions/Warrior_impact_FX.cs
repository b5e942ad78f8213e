/*
 * Exposes public entry points that each make exactly one call to an effect-spawning helper
 * inherited from Action, then return. Every method takes a string it never reads and passes only
 * constants: two integers that are each 0 or 1, a Vector2 point written as literals, a bool and a
 * SpawnLane value. The class has no fields, so nothing carries over between calls, and each
 * outcome depends only on those constants and on what the chosen helper does with them. Unlike the
 * two other action classes shown, which pass default(Vector2), each method here supplies its own
 * point.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    /// <summary>
    /// Every member is a public void method with one string parameter; the six Spawn helpers they
    /// call are not declared here and resolve to members inherited through Action.
    /// </summary>
    public class Warrior_impact_FX : Action, IActionScript
    {
        /// <summary>
        /// Because the argument is discarded, passing null or an empty string has the same effect
        /// as any other value.
        /// </summary>
        public void PlayImpactEffect34(string _)
        {
            SpawnEffectFromController(0, 0, new Vector2(1273f, 940f), true, SpawnLane.Left);
        }
        public void PlayImpactEffect02(string _)
        {
            // The numeric suffix in a method's name does not track its arguments: this
            // PlayImpactEffect02 uses SpawnEffectNode with the Left lane, while PlayImpactEffect03
            // below uses SpawnEffectFromController with the Right lane.
            SpawnEffectNode(1, 1, new Vector2(1333f, 1013f), true, SpawnLane.Left);
        }
        public void PlayImpactEffect03(string _)
        {
            SpawnEffectFromController(0, 0, new Vector2(256f, 1591f), true, SpawnLane.Right);
        }
        public void PlayImpactEffect33(string _)
        {
            // Across this class the two integer arguments take all four combinations of 0 and 1,
            // for example (1, 1) here and (0, 0) in PlayImpactEffect34.
            SpawnEffectAt(1, 1, new Vector2(1177f, 1330f), false, SpawnLane.Right);
        }
        public void PlayImpactEffect09(string _)
        {
            SpawnEffectFromController(0, 1, new Vector2(117f, 591f), true, SpawnLane.Left);
        }
        public void PlayImpactEffect04(string _)
        {
            SpawnEffectOnController(0, 1, new Vector2(632f, 1741f), false, SpawnLane.Left);
        }
        public void PlayImpactEffect08(string _)
        {
            SpawnEffectAt(1, 1, new Vector2(873f, 1866f), false, SpawnLane.Right);
        }
        public void PlayImpactEffect07(string _)
        {
            SpawnEffectFromOthers(1, 1, new Vector2(675f, 443f), true, SpawnLane.Right);
        }
        /// <summary>
        /// Named unlike its neighbours but shaped the same: it ignores its argument and issues a
        /// single SpawnEffect call, here at (1436, 165) with false and the Left lane.
        /// </summary>
        public void SendEventAlt(string _)
        {
            SpawnEffect(1, 1, new Vector2(1436f, 165f), false, SpawnLane.Left);
        }
        public void PlayImpactEffect28(string _)
        {
            SpawnEffectFromController(0, 0, new Vector2(337f, 313f), false, SpawnLane.Left);
        }
        public void PlayImpactEffect23(string _)
        {
            SpawnEffectFromOthers(0, 0, new Vector2(334f, 466f), true, SpawnLane.Left);
        }
        public void PlayImpactEffect22(string _)
        {
            SpawnEffectNode(1, 0, new Vector2(59f, 1353f), true, SpawnLane.Left);
        }
        public void PlayImpactEffect13(string _)
        {
            SpawnEffect(0, 0, new Vector2(1404f, 1057f), false, SpawnLane.Right);
        }
        public void PlayImpactEffect26(string _)
        {
            SpawnEffectNode(0, 1, new Vector2(1216f, 1872f), false, SpawnLane.Left);
        }
        public void PlayImpactEffect18(string _)
        {
            SpawnEffectAt(0, 1, new Vector2(819f, 1721f), false, SpawnLane.Left);
        }
        public void PlayImpactEffect11(string _)
        {
            SpawnEffect(1, 0, new Vector2(1973f, 518f), false, SpawnLane.Left);
        }
        /// <summary>
        /// Begine passes (-0.5, 2), while every other method in this class uses whole-number
        /// coordinates between 7 and 1999. Its helper, integers, flag and lane match the Begine
        /// methods of the other two action classes, which pass (0, 0) instead.
        /// </summary>
        public void Begine(string _)
        {
            SpawnEffectFromOthers(0, 0, new Vector2(-0.5f, 2f), true, SpawnLane.Right);
        }
        public void PlayImpactEffect29(string _)
        {
            SpawnEffectAt(0, 0, new Vector2(1311f, 173f), false, SpawnLane.Left);
        }
        public void PlayImpactEffect15(string _)
        {
            SpawnEffectFromOthers(1, 1, new Vector2(808f, 162f), false, SpawnLane.Right);
        }
        public void PlayImpactEffect12(string _)
        {
            SpawnEffectAt(0, 0, new Vector2(1580f, 435f), true, SpawnLane.Left);
        }
        public void PlayImpactEffect31(string _)
        {
            SpawnEffectNode(1, 0, new Vector2(293f, 1112f), false, SpawnLane.Left);
        }
        public void PlayImpactEffect21(string _)
        {
            SpawnEffectOnController(1, 0, new Vector2(804f, 339f), false, SpawnLane.Left);
        }
        public void PlayImpactEffect27(string _)
        {
            SpawnEffectFromOthers(1, 1, new Vector2(1759f, 1163f), false, SpawnLane.Right);
        }
        public void PlayImpactEffect16(string _)
        {
            SpawnEffectNode(1, 1, new Vector2(673f, 1393f), false, SpawnLane.Right);
        }
        public void PlayImpactEffect24(string _)
        {
            SpawnEffectOnController(0, 1, new Vector2(906f, 1358f), false, SpawnLane.Left);
        }
        public void PlayImpactEffect06(string _)
        {
            SpawnEffectFromController(1, 1, new Vector2(1208f, 1999f), false, SpawnLane.Left);
        }
        public void PlayImpactEffect17(string _)
        {
            SpawnEffectFromOthers(0, 0, new Vector2(1393f, 993f), false, SpawnLane.Left);
        }
        public void PlayImpactEffect25(string _)
        {
            SpawnEffectOnController(0, 1, new Vector2(325f, 7f), true, SpawnLane.Left);
        }
        public void PlayImpactEffect10(string _)
        {
            SpawnEffectNode(0, 0, new Vector2(1316f, 474f), true, SpawnLane.Left);
        }
        public void PlayImpactEffect30(string _)
        {
            SpawnEffectOnController(1, 0, new Vector2(1189f, 641f), true, SpawnLane.Right);
        }
        /// <summary>
        /// The parameter is named __ rather than _, which changes nothing because neither name is
        /// read.
        /// </summary>
        public void PlayImpactEffect38(string __)
        {
            SpawnEffectNode(1, 1, new Vector2(300f, 1057f), true, SpawnLane.Right);
        }
        public void PlayImpactEffect36(string _)
        {
            SpawnEffect(1, 0, new Vector2(1974f, 1250f), true, SpawnLane.Right);
        }
        public void PlayImpactEffect37(string _)
        {
            SpawnEffectNode(1, 0, new Vector2(87f, 1384f), true, SpawnLane.Right);
        }
        public void PlayImpactEffect14(string _)
        {
            SpawnEffectAt(1, 0, new Vector2(386f, 850f), false, SpawnLane.Right);
        }
        public void PlayImpactEffect01(string _)
        {
            SpawnEffectAt(1, 0, new Vector2(671f, 1967f), true, SpawnLane.Left);
        }
        public void PlayImpactEffect05(string _)
        {
            SpawnEffectAt(1, 1, new Vector2(1287f, 466f), true, SpawnLane.Right);
        }
        public void PlayImpactEffect19(string _)
        {
            SpawnEffectAt(0, 1, new Vector2(629f, 29f), true, SpawnLane.Right);
        }
        public void PlayImpactEffect20(string _)
        {
            SpawnEffectNode(1, 1, new Vector2(217f, 1978f), true, SpawnLane.Left);
        }
        public void PlayImpactEffect35(string _)
        {
            // Same helper, integers, flag and lane as PlayImpactEffect17; only the point differs,
            // (1395, 746) here versus (1393, 993) there.
            SpawnEffectFromOthers(0, 0, new Vector2(1395f, 746f), false, SpawnLane.Left);
        }
    }
}
