/*
 * Plays scripted map events. Each public method takes a map key, builds one literal position and
 * spawns a shell there. The shell call passes two indices, a collision type, a flag and a lane.
 * The method then spawns an effect at a zero offset and plays one clip by index. The class
 * declares no fields, and its methods never call one another, so no call order is set up here.
 * Events differ only in which helper variants they pick and in their literal arguments. Every
 * index argument is 0 or 1, and positions range from 0 to 1969 on x and from 1 to 1996 on y.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
    /// <summary>
    /// Every spawn and audio helper called below is inherited rather than declared here, so a
    /// change to a helper's behaviour reaches every method in this class at once.
    /// </summary>
    public class Runeword_growth_diamond_empty : Action, IActionScript
    {
        public void PlaceFirstWave(string mapKey)
        {
            // Positions are absolute literals and are not derived from mapKey, so moving an event
            // means editing this pair, here x 921 and y 1129.
            Vector2 position=new Vector2(921,1129);
            // The shell helpers come in three forms: SpawnShell, SpawnShellAt and
            // SpawnShellAtPoint. This call uses the plain form on the left lane with the flag set,
            // while the effect below goes to the right lane, so shell and effect lanes need not
            // match.
            SpawnShell(0,1,position,CollisionType.HeroCollision,true,SpawnLane.Left);
            SpawnEffect(0,1,new Vector2(0,0),true,SpawnLane.Right);
            // Audio always comes last, after both spawns. The clip is picked by an index of 0 or 1
            // and by a helper variant, here the controller one.
            PlayAudioFromController(0);
        }
        public void PlaceSecondWave(string mapKey)
        {
            // These are the largest coordinates in the class, 1969 by 1996.
            Vector2 position=new Vector2(1969,1996);
            SpawnShellAt(1,0,position,CollisionType.HeroCollision,false,SpawnLane.Left);
            SpawnEffectFromController(0,1,new Vector2(0,0),true,SpawnLane.Left);
            PlayAudioOnAsset(1);
        }
        public void PlaceThirdWave(string mapKey)
        {
            Vector2 position=new Vector2(382,569);
            SpawnShellAt(0,1,position,CollisionType.HeroCollision,true,SpawnLane.Left);
            SpawnEffectAt(0,1,new Vector2(0,0),true,SpawnLane.Right);
            PlayAudioOnAsset(1);
        }
        public void PlaceFourthWave(string mapKey)
        {
            Vector2 position=new Vector2(1538,240);
            // This is the first method to pass UnitCollision. In this class the collision argument
            // is only ever HeroCollision or UnitCollision.
            SpawnShellAt(0,0,position,CollisionType.UnitCollision,true,SpawnLane.Left);
            SpawnEffect(1,1,new Vector2(0,0),true,SpawnLane.Right);
            PlayAudioFromController(1);
        }
        public void PlaceFifthWave(string mapKey)
        {
            Vector2 position=new Vector2(1673,1361);
            SpawnShellAt(0,1,position,CollisionType.HeroCollision,true,SpawnLane.Left);
            SpawnEffect(1,1,new Vector2(0,0),true,SpawnLane.Left);
            PlayAudioOneShot(1);
        }
        public void PlaceSixthWave(string mapKey)
        {
            Vector2 position=new Vector2(1254,1990);
            SpawnShellAtPoint(1,1,position,CollisionType.UnitCollision,true,SpawnLane.Right);
            SpawnEffectFromOthers(0,1,new Vector2(0,0),false,SpawnLane.Right);
            PlayAudioOneShot(1);
        }
        public void PlaceSeventhWave(string mapKey)
        {
            Vector2 position=new Vector2(493,1796);
            SpawnShellAtPoint(1,0,position,CollisionType.UnitCollision,false,SpawnLane.Right);
            SpawnEffectFromController(0,0,new Vector2(0,0),false,SpawnLane.Left);
            PlayAudioFromItem(0);
        }
        public void PlaceEighthWave(string mapKey)
        {
            // With a y of 5, this position sits near the low end of the y range used in this
            // class.
            Vector2 position=new Vector2(482,5);
            SpawnShellAt(1,1,position,CollisionType.UnitCollision,true,SpawnLane.Right);
            SpawnEffectNode(0,0,new Vector2(0,0),true,SpawnLane.Left);
            PlayAudioOneShot(0);
        }
        /// <summary>
        /// Begine has the same shell, effect and audio sequence as the wave methods. It uses the
        /// smallest position in the file, (0,1), passes 0 for both indices of both spawns, leaves
        /// the shell flag off and puts both spawns on the left lane.
        /// </summary>
        public void Begine(string mapKey)
        {
            Vector2 position=new Vector2(0,1);
            SpawnShellAt(0,0,position,CollisionType.UnitCollision,false,SpawnLane.Left);
            SpawnEffectFromOthers(0,0,new Vector2(0,0),true,SpawnLane.Left);
            PlayAudioOneShot(1);
        }
        public void PlaceNinthWave(string mapKey)
        {
            Vector2 position=new Vector2(935,862);
            SpawnShellAtPoint(1,0,position,CollisionType.HeroCollision,true,SpawnLane.Right);
            SpawnEffectFromOthers(0,1,new Vector2(0,0),true,SpawnLane.Right);
            PlayAudioFromItem(1);
        }
        public void PlaceTenthWave(string mapKey)
        {
            Vector2 position=new Vector2(329,215);
            SpawnShell(1,1,position,CollisionType.HeroCollision,true,SpawnLane.Left);
            SpawnEffectOnController(1,1,new Vector2(0,0),false,SpawnLane.Right);
            // PlayBgm appears only here and in the twenty-seventh and thirty-first waves. Every
            // other method uses the one-shot, controller, asset, item or plain PlayAudio helper.
            PlayBgm(0);
        }
        public void PlaceEleventhWave(string mapKey)
        {
            Vector2 position=new Vector2(1907,937);
            SpawnShell(1,0,position,CollisionType.HeroCollision,false,SpawnLane.Right);
            SpawnEffectFromOthers(0,1,new Vector2(0,0),true,SpawnLane.Right);
            PlayAudioOneShot(1);
        }
        public void SendEventAlt(string mapKey)
        {
            // SendEventAlt has the same body as the wave methods: a UnitCollision shell at
            // (1231,567), then a controller effect, then one-shot clip 0.
            Vector2 position=new Vector2(1231,567);
            SpawnShellAt(0,0,position,CollisionType.UnitCollision,false,SpawnLane.Left);
            SpawnEffectFromController(1,0,new Vector2(0,0),true,SpawnLane.Left);
            PlayAudioOneShot(0);
        }
        public void PlaceThirteenthWave(string mapKey)
        {
            Vector2 position=new Vector2(1639,1173);
            SpawnShell(0,0,position,CollisionType.UnitCollision,true,SpawnLane.Left);
            SpawnEffectOnController(0,1,new Vector2(0,0),false,SpawnLane.Right);
            // Plain PlayAudio is used only by the thirteenth, fourteenth, nineteenth, twentieth,
            // twenty-second, twenty-third and twenty-fifth waves.
            PlayAudio(0);
        }
        public void PlaceFourteenthWave(string mapKey)
        {
            Vector2 position=new Vector2(280,1595);
            SpawnShell(1,1,position,CollisionType.UnitCollision,false,SpawnLane.Right);
            SpawnEffectOnController(0,1,new Vector2(0,0),false,SpawnLane.Left);
            PlayAudio(1);
        }
        public void PlaceFifteenthWave(string mapKey)
        {
            Vector2 position=new Vector2(1908,582);
            SpawnShell(0,1,position,CollisionType.HeroCollision,false,SpawnLane.Left);
            SpawnEffectOnController(0,1,new Vector2(0,0),false,SpawnLane.Right);
            PlayAudioOneShot(0);
        }
        public void PlaceSixteenthWave(string mapKey)
        {
            Vector2 position=new Vector2(553,1457);
            SpawnShell(1,1,position,CollisionType.HeroCollision,false,SpawnLane.Left);
            SpawnEffectNode(0,1,new Vector2(0,0),false,SpawnLane.Left);
            PlayAudioOneShot(1);
        }
        public void PlaceSeventeenthWave(string mapKey)
        {
            Vector2 position=new Vector2(904,81);
            SpawnShellAt(1,1,position,CollisionType.HeroCollision,false,SpawnLane.Right);
            SpawnEffectNode(1,0,new Vector2(0,0),true,SpawnLane.Right);
            PlayAudioOneShot(0);
        }
        public void PlaceEighteenthWave(string mapKey)
        {
            Vector2 position=new Vector2(1767,13);
            SpawnShellAt(0,0,position,CollisionType.HeroCollision,true,SpawnLane.Left);
            SpawnEffectFromOthers(0,0,new Vector2(0,0),false,SpawnLane.Right);
            PlayAudioOneShot(1);
        }
        public void PlaceNineteenthWave(string mapKey)
        {
            Vector2 position=new Vector2(211,1718);
            SpawnShell(0,1,position,CollisionType.HeroCollision,false,SpawnLane.Left);
            SpawnEffectNode(0,0,new Vector2(0,0),false,SpawnLane.Right);
            PlayAudio(1);
        }
        public void PlaceTwentiethWave(string mapKey)
        {
            Vector2 position=new Vector2(161,593);
            // Every SpawnShellAtPoint call in this class passes the right lane for the shell.
            SpawnShellAtPoint(1,1,position,CollisionType.UnitCollision,false,SpawnLane.Right);
            SpawnEffectOnController(1,0,new Vector2(0,0),true,SpawnLane.Right);
            PlayAudio(1);
        }
        public void PlaceTwentyFirstWave(string mapKey)
        {
            Vector2 position=new Vector2(581,1393);
            SpawnShell(0,1,position,CollisionType.HeroCollision,true,SpawnLane.Left);
            SpawnEffectFromController(0,0,new Vector2(0,0),true,SpawnLane.Right);
            PlayAudioOnAsset(1);
        }
        public void PlaceTwentySecondWave(string mapKey)
        {
            Vector2 position=new Vector2(361,402);
            SpawnShell(0,1,position,CollisionType.HeroCollision,true,SpawnLane.Left);
            SpawnEffectNode(0,0,new Vector2(0,0),true,SpawnLane.Right);
            PlayAudio(1);
        }
        public void PlaceTwentyThirdWave(string mapKey)
        {
            Vector2 position=new Vector2(753,382);
            SpawnShell(0,0,position,CollisionType.UnitCollision,true,SpawnLane.Left);
            SpawnEffectOnController(0,1,new Vector2(0,0),true,SpawnLane.Left);
            PlayAudio(0);
        }
        public void PlaceTwentyFourthWave(string mapKey)
        {
            Vector2 position=new Vector2(726,154);
            SpawnShellAt(1,0,position,CollisionType.UnitCollision,false,SpawnLane.Right);
            SpawnEffectFromOthers(1,0,new Vector2(0,0),false,SpawnLane.Right);
            PlayAudioFromController(1);
        }
        public void PlaceTwentyFifthWave(string mapKey)
        {
            Vector2 position=new Vector2(564,633);
            SpawnShell(1,1,position,CollisionType.UnitCollision,true,SpawnLane.Left);
            SpawnEffectOnController(0,0,new Vector2(0,0),false,SpawnLane.Right);
            PlayAudio(0);
        }
        public void PlaceTwentySixthWave(string mapKey)
        {
            Vector2 position=new Vector2(1496,1134);
            SpawnShellAt(0,0,position,CollisionType.UnitCollision,false,SpawnLane.Left);
            SpawnEffectFromOthers(1,1,new Vector2(0,0),false,SpawnLane.Right);
            PlayAudioOneShot(1);
        }
        public void PlaceTwentySeventhWave(string mapKey)
        {
            Vector2 position=new Vector2(1879,66);
            SpawnShellAtPoint(0,1,position,CollisionType.HeroCollision,false,SpawnLane.Right);
            SpawnEffectAt(0,1,new Vector2(0,0),false,SpawnLane.Left);
            // This is the second of the three PlayBgm calls and the only one that passes clip 1.
            PlayBgm(1);
        }
        public void PlaceTwentyEighthWave(string mapKey)
        {
            // At (92,33), this is the position nearest the origin apart from Begine's (0,1).
            Vector2 position=new Vector2(92,33);
            SpawnShellAtPoint(0,1,position,CollisionType.UnitCollision,false,SpawnLane.Right);
            SpawnEffectOnController(1,1,new Vector2(0,0),false,SpawnLane.Left);
            PlayAudioFromController(0);
        }
        public void PlaceTwentyNinthWave(string mapKey)
        {
            Vector2 position=new Vector2(1107,1486);
            SpawnShellAt(1,1,position,CollisionType.UnitCollision,true,SpawnLane.Left);
            SpawnEffectFromController(0,1,new Vector2(0,0),true,SpawnLane.Left);
            PlayAudioOnAsset(1);
        }
        public void PlaceThirtiethWave(string mapKey)
        {
            Vector2 position=new Vector2(987,1332);
            SpawnShellAtPoint(0,0,position,CollisionType.HeroCollision,false,SpawnLane.Right);
            SpawnEffectAt(1,1,new Vector2(0,0),true,SpawnLane.Left);
            PlayAudioFromController(1);
        }
        public void PlaceThirtyFirstWave(string mapKey)
        {
            Vector2 position=new Vector2(1416,574);
            SpawnShellAt(1,1,position,CollisionType.HeroCollision,true,SpawnLane.Right);
            SpawnEffectNode(0,0,new Vector2(0,0),true,SpawnLane.Left);
            // This is the last PlayBgm call, and it uses clip 0 as the tenth wave does.
            PlayBgm(0);
        }
        public void PlaceThirtySecondWave(string mapKey)
        {
            Vector2 position=new Vector2(1365,262);
            // This method closes the set with a hero-collision shell at (1365,262), flag on, on
            // the left lane. No method here calls another, so its place in any sequence is not
            // fixed inside this class.
            SpawnShellAt(0,0,position,CollisionType.HeroCollision,true,SpawnLane.Left);
            SpawnEffectNode(0,0,new Vector2(0,0),false,SpawnLane.Right);
            PlayAudioOnAsset(1);
        }
    }
}
