/*
 * Each public entry point here stages one scripted moment in the same fixed order: it builds a
 * hard-coded position, spawns an effect there through one of several inherited effect spawners,
 * plays one indexed sound, and then hands a lambda to DelayedCallback or DelayedCallbackAlt. That
 * lambda spawns a shell. In every case but one it does so by calling a private helper. Each helper
 * makes a single SpawnShell, SpawnShellAt or SpawnShellAtPoint call with default(Vector2) and its
 * own fixed indices, collision type, flag and lane. The class declares no fields, so the methods
 * share no state of their own. Many helpers are scheduled from several entry points, so editing a
 * helper changes every entry point that schedules it.
 */
using Defense.LevelGame;
using UnityEngine;
using System;
namespace Defense.Actions
{
    /// <summary>
    /// All behaviour comes from the inherited Action members. This class supplies only the fixed
    /// arguments. Begine, SendEvent and every StartWave method take a single string, so all of them
    /// share one signature.
    /// </summary>
    public class Freeze_2_create: Defense.LevelGame.Action,IActionScript
	{
	 /// <summary>
	 /// Begine differs from the wave methods in two ways. It places its effect at the origin, and
	 /// it spawns its shell inside the lambda instead of through a helper.
	 /// </summary>
	 public void Begine(string argument)
	 {
	 Vector2 position = new Vector2(0,0);
	 SpawnEffectFromOthers(1,0,position,false,SpawnLane.Right);
	 PlayAudioOneShot(0);
	 // The delay here is written as the float 0.4f, while every other entry point passes a whole
	 // number.
	 DelayedCallback(0.4f,()=>{
	 // These inline arguments equal FireShell01's exactly, but the two are separate code, so
	 // editing one does not change the other. default(Vector2) is (0,0), the same point used for
	 // the effect above.
	 SpawnShellAt(0,0,default(Vector2),CollisionType.UnitCollision,false,SpawnLane.Right);
	;});
     }

     /// <summary>
     /// The effect and the sound are issued directly, while the shell call is wrapped in a lambda
     /// and so is made only when the callback runs. Moving the shell call out of the lambda would
     /// remove that delay.
     /// </summary>
     public void StartWave40(string argument)
	 {
	 Vector2 position = new Vector2(55,1274);
	 SpawnEffectFromOthers(0,0,position,true,SpawnLane.Right);
	 PlayAudioFromController(0);
	 // StartWave07 schedules the same LaunchShell02 helper, but with 1718 instead of 1636.
	 DelayedCallback(1636,()=>{
	 LaunchShell02 ();
	;});
     }

     /// <summary>
     /// StartWave33 schedules through DelayedCallbackAlt rather than DelayedCallback. Both accept
     /// the same delay-and-lambda pair here, so swapping one for the other is a one-word edit.
     /// </summary>
     public void StartWave33(string argument)
	 {
	 Vector2 position = new Vector2(131,1575);
	 SpawnEffectOnController(1,1,position,false,SpawnLane.Left);
	 PlayBgm(0);
	 DelayedCallbackAlt(486,()=>{
	 // StartWave33 is the only caller of LaunchShell07.
	 LaunchShell07();
	;});
     }

     public void StartWave46(string argument)
	 {
	 Vector2 position = new Vector2(629,67);
	 SpawnEffectNode(1,0,position,false,SpawnLane.Left);
	 PlayAudioFromController(0);
	 DelayedCallbackAlt(1321,()=>{
	 // FireShell08 is also scheduled by StartWave03, StartWave06 and StartWave26.
	 FireShell08 ();
	;});
     }

     public void StartWave49(string argument)
	 {
	 Vector2 position = new Vector2(1171,1975);
	 SpawnEffect(0,0,position,true,SpawnLane.Right);
	 PlayBgm(0);
	 DelayedCallback(1472,()=>{
	 FireShell13 ();
	;});
     }

     public void StartWave37(string argument)
	 {
	 Vector2 position = new Vector2(1067,764);
	 SpawnEffect(0,0,position,true,SpawnLane.Right);
	 PlayAudioFromController(1);
	 DelayedCallback(139,()=>{
	 FireShell06 ();
	;});
     }

     public void StartWave17(string argument)
	 {
	 Vector2 position = new Vector2(676,463);
	 SpawnEffectFromOthers(0,1,position,true,SpawnLane.Right);
	 PlayAudioOneShot(0);
	 DelayedCallback(158,()=>{
	 FireShell10 ();
	;});
     }

     public void StartWave08(string argument)
	 {
	 Vector2 position = new Vector2(24,1738);
	 SpawnEffect(1,0,position,false,SpawnLane.Right);
	 PlayAudioOneShot(1);
	 DelayedCallback(1666,()=>{
	 FireShell07 ();
	;});
     }

     /// <summary>
     /// StartWave24 and StartWave12 both end in FireShell15, but they reach it in different ways.
     /// StartWave24 uses DelayedCallback with 366, and StartWave12 uses DelayedCallbackAlt with
     /// 372.
     /// </summary>
     public void StartWave24(string argument)
	 {
	 Vector2 position = new Vector2(256,1835);
	 SpawnEffectOnController(1,1,position,false,SpawnLane.Right);
	 PlayAudioOneShot(1);
	 DelayedCallback(366,()=>{
	 FireShell15 ();
	;});
     }

     public void StartWave12(string argument)
	 {
	 Vector2 position = new Vector2(93,446);
	 SpawnEffectNode(1,0,position,false,SpawnLane.Right);
	 PlayAudioOneShot(0);
	 DelayedCallbackAlt(372,()=>{
	 FireShell15 ();
	;});
     }

     public void StartWave13(string argument)
	 {
	 Vector2 position = new Vector2(1949,1020);
	 SpawnEffectNode(0,1,position,false,SpawnLane.Left);
	 PlayAudioOneShot(1);
	 DelayedCallbackAlt(489,()=>{
	 FireShell06 ();
	;});
     }

     /// <summary>
     /// StartWave42 is the only caller of BurstShell01.
     /// </summary>
     public void StartWave42(string argument)
	 {
	 Vector2 position = new Vector2(876,632);
	 SpawnEffectAt(0,0,position,true,SpawnLane.Left);
	 PlayAudio(0);
	 DelayedCallback(613,()=>{
	 BurstShell01();
	;});
     }

     public void StartWave43(string argument)
	 {
	 Vector2 position = new Vector2(1172,481);
	 SpawnEffectOnController(1,0,position,false,SpawnLane.Left);
	 PlayAudioFromItem(0);
	 DelayedCallback(200,()=>{
	 FireShell12();
	;});
     }

     public void StartWave02(string argument)
	 {
	 Vector2 position = new Vector2(200,1432);
	 SpawnEffectOnController(1,0,position,false,SpawnLane.Right);
	 PlayAudioFromItem(0);
	 DelayedCallbackAlt(1581,()=>{
	 LaunchShell08 ();
	;});
     }

     public void StartWave47(string argument)
	 {
	 Vector2 position = new Vector2(67,1176);
	 SpawnEffect(0,1,position,true,SpawnLane.Right);
	 PlayBgm(1);
	 DelayedCallback(523,()=>{
	 FireShell07();
	;});
     }

     public void StartWave41(string argument)
	 {
	 Vector2 position = new Vector2(1405,826);
	 SpawnEffectAt(0,0,position,true,SpawnLane.Right);
	 PlayAudioOneShot(0);
	 DelayedCallback(1415,()=>{
	 LaunchShell06 ();
	;});
     }

     public void StartWave28(string argument)
	 {
	 Vector2 position = new Vector2(1425,1539);
	 SpawnEffectAt(0,1,position,false,SpawnLane.Left);
	 PlayAudioFromController(0);
	 DelayedCallbackAlt(605,()=>{
	 FireShell07 ();
	;});
     }

     /// <summary>
     /// Despite its name, SendEvent follows the same effect, sound and delayed-shell pattern as the
     /// StartWave methods. It schedules FireShell13, which StartWave49 and StartWave30 also use.
     /// </summary>
     public void SendEvent(string argument)
	 {
	 Vector2 position = new Vector2(1412,1639);
	 SpawnEffect(0,1,position,true,SpawnLane.Right);
	 PlayAudioFromController(1);
	 DelayedCallback(729,()=>{
	 FireShell13 ();
	;});
     }

     public void StartWave31(string argument)
	 {
	 Vector2 position = new Vector2(39,705);
	 SpawnEffectFromOthers(1,1,position,true,SpawnLane.Right);
	 PlayBgm(1);
	 DelayedCallbackAlt(1924,()=>{
	 FireShell10 ();
	;});
     }

     /// <summary>
     /// FireShell10 is scheduled by five entry points: StartWave17, StartWave31, StartWave34,
     /// StartWave22 and StartWave32. A change to its collision type, flag or lane therefore reaches
     /// all five.
     /// </summary>
     private void FireShell10()
	 {
	 SpawnShellAt(0,1,default(Vector2),CollisionType.UnitCollision,true,SpawnLane.Left);

     }

     /// <summary>
     /// BurstShell02 is one of only two helpers that use SpawnShellAtPoint, and StartWave10 alone
     /// schedules it.
     /// </summary>
     private void BurstShell02()
	 {
 SpawnShellAtPoint(1,1,default(Vector2),CollisionType.HeroCollision,false,SpawnLane.Right);

     }

     /// <summary>
     /// FireShell14 serves StartWave36 and StartWave50. FireShell11 passes the same arguments
     /// except for SpawnLane.Left.
     /// </summary>
     private void FireShell14()
	 {
 SpawnShellAt(1,0,default(Vector2),CollisionType.HeroCollision,true,SpawnLane.Right);

     }

     /// <summary>
     /// LaunchShell04 is shared by StartWave39 and StartWave45, which schedule it after 433 and 138
     /// respectively.
     /// </summary>
     private void LaunchShell04()
	 {
 SpawnShell(0,0,default(Vector2),CollisionType.UnitCollision,false,SpawnLane.Left);

     }

     /// <summary>
     /// FireShell15 is used by StartWave24, StartWave12 and StartWave16. It matches FireShell13
     /// except that its flag is false instead of true.
     /// </summary>
     private void FireShell15()
	 {
 SpawnShellAt(0,1,default(Vector2),CollisionType.HeroCollision,false,SpawnLane.Right);

     }

     /// <summary>
     /// FireShell07 is used by StartWave08, StartWave47 and StartWave28.
     /// </summary>
     private void FireShell07()
	 {
 SpawnShellAt(0,0,default(Vector2),CollisionType.UnitCollision,true,SpawnLane.Right);

     }

     /// <summary>
     /// LaunchShell03 passes exactly the same arguments as LaunchShell01. It is scheduled by
     /// StartWave11 and StartWave51, while LaunchShell01 serves only StartWave09, so editing one of
     /// them leaves the other's callers unchanged.
     /// </summary>
     private void LaunchShell03()
	 {
 SpawnShell(1,1,default(Vector2),CollisionType.UnitCollision,true,SpawnLane.Right);

     }

     private void LaunchShell01()
	 {
 SpawnShell(1,1,default(Vector2),CollisionType.UnitCollision,true,SpawnLane.Right);

     }

     /// <summary>
     /// FireShell04 passes the same arguments as FireShell06. FireShell04 is scheduled by
     /// StartWave38 and StartWave18, while FireShell06 is scheduled by StartWave37 and StartWave13.
     /// </summary>
     private void FireShell04()
	 {
 SpawnShellAt(1,1,default(Vector2),CollisionType.UnitCollision,false,SpawnLane.Left);

     }

     /// <summary>
     /// FireShell08 has four callers, the most of any helper apart from FireShell10.
     /// </summary>
     private void FireShell08()
	 {
 SpawnShellAt(1,0,default(Vector2),CollisionType.UnitCollision,true,SpawnLane.Left);

     }

     /// <summary>
     /// StartWave29 has the smallest effect position in the class, (6,68). It schedules
     /// FireShell01, which StartWave15 also uses.
     /// </summary>
     public void StartWave29(string argument)
	 {
	 Vector2 position = new Vector2(6,68);
	 SpawnEffectNode(1,1,position,false,SpawnLane.Left);
	 PlayAudioFromItem(0);
	 DelayedCallback(125,()=>{
	 FireShell01();
	;});
     }

     public void StartWave36(string argument)
	 {
	 Vector2 position = new Vector2(157,898);
	 SpawnEffectNode(1,1,position,true,SpawnLane.Left);
	 PlayAudioFromController(0);
	 DelayedCallbackAlt(1842,()=>{
	 FireShell14 ();
	;});
     }

     public void StartWave30(string argument)
	 {
	 Vector2 position = new Vector2(919,976);
	 SpawnEffect(0,0,position,false,SpawnLane.Left);
	 PlayAudio(1);
	 DelayedCallback(51,()=>{
	 FireShell13();
	;});
     }

     public void StartWave19(string argument)
	 {
	 Vector2 position = new Vector2(23,1168);
	 SpawnEffect(0,1,position,true,SpawnLane.Left);
	 PlayAudioFromItem(0);
	 DelayedCallbackAlt(1454,()=>{
	 LaunchShell09();
	;});
     }

     /// <summary>
     /// StartWave34 uses SpawnEffectFromController together with PlayAudioOnAsset. StartWave03 uses
     /// the same pair with the same indices and lane but a different position and delay.
     /// </summary>
     public void StartWave34(string argument)
	 {
	 Vector2 position = new Vector2(1522,901);
	 SpawnEffectFromController(1,0,position,true,SpawnLane.Left);
	 PlayAudioOnAsset(0);
	 DelayedCallbackAlt(110,()=>{
	 FireShell10 ();
	;});
     }

     public void StartWave16(string argument)
	 {
	 Vector2 position = new Vector2(1903,1828);
	 SpawnEffectAt(1,1,position,true,SpawnLane.Left);
	 PlayAudioOnAsset(1);
	 DelayedCallback(1157,()=>{
	 FireShell15();
	;});
     }

     public void StartWave38(string argument)
	 {
	 Vector2 position = new Vector2(715,310);
	 SpawnEffect(0,1,position,true,SpawnLane.Left);
	 PlayBgm(0);
	 DelayedCallback(46,()=>{
	 FireShell04();
	;});
     }

     public void StartWave20(string argument)
	 {
	 Vector2 position = new Vector2(114,1817);
	 SpawnEffectNode(0,1,position,false,SpawnLane.Right);
	 PlayAudioFromController(1);
	 DelayedCallback(274,()=>{
	 LaunchShell08();
	;});
     }

     /// <summary>
     /// LaunchShell08 is used by StartWave02 and StartWave20. Its arguments are identical to
     /// LaunchShell07's.
     /// </summary>
     private void LaunchShell08()
	 {
 SpawnShell(0,1,default(Vector2),CollisionType.HeroCollision,true,SpawnLane.Left);

     }

     public void StartWave04(string argument)
	 {
	 Vector2 position = new Vector2(1022,1039);
	 SpawnEffectNode(0,0,position,false,SpawnLane.Left);
	 PlayAudio(0);
	 DelayedCallbackAlt(1252,()=>{
	 LaunchShell09();
	;});
     }

     public void StartWave05(string argument)
	 {
	 Vector2 position = new Vector2(1206,72);
	 SpawnEffectFromController(1,0,position,false,SpawnLane.Right);
	 PlayAudioFromItem(0);
	 DelayedCallback(729,()=>{
	 FireShell02 ();
	;});
     }

     public void StartWave25(string argument)
	 {
	 Vector2 position = new Vector2(231,1596);
	 SpawnEffectAt(0,1,position,true,SpawnLane.Right);
	 PlayAudio(1);
	 DelayedCallback(347,()=>{
	 FireShell03();
	;});
     }

     /// <summary>
     /// LaunchShell02 is used by StartWave40 and StartWave07. LaunchShell06 matches it except that
     /// it uses SpawnLane.Left.
     /// </summary>
     private void LaunchShell02()
	 {
 SpawnShell(0,1,default(Vector2),CollisionType.UnitCollision,true,SpawnLane.Right);

     }

     public void StartWave39(string argument)
	 {
	 Vector2 position = new Vector2(671,511);
	 SpawnEffectFromOthers(1,1,position,false,SpawnLane.Left);
	 PlayAudioOneShot(0);
	 DelayedCallbackAlt(433,()=>{
	 LaunchShell04();
	;});
     }

     public void StartWave01(string argument)
	 {
	 Vector2 position = new Vector2(135,1671);
	 SpawnEffectFromOthers(1,0,position,false,SpawnLane.Right);
	 PlayAudioFromController(0);
	 DelayedCallback(861,()=>{
	 LaunchShell05();
	;});
     }

     public void StartWave03(string argument)
	 {
	 Vector2 position = new Vector2(1585,320);
	 SpawnEffectFromController(1,0,position,true,SpawnLane.Left);
	 PlayAudioOnAsset(0);
	 DelayedCallback(1505,()=>{
	 FireShell08();
	;});
     }

     /// <summary>
     /// BurstShell01 differs from BurstShell02 in three ways. It uses indices 0,0 instead of 1,1,
     /// it uses UnitCollision instead of HeroCollision, and its flag is the same false.
     /// </summary>
     private void BurstShell01()
	 {
 SpawnShellAtPoint(0,0,default(Vector2),CollisionType.UnitCollision,false,SpawnLane.Right);

     }

     /// <summary>
     /// FireShell11 is scheduled by StartWave35, StartWave44 and StartWave48.
     /// </summary>
     private void FireShell11()
	 {
 SpawnShellAt(1,0,default(Vector2),CollisionType.HeroCollision,true,SpawnLane.Left);

     }

     public void StartWave06(string argument)
	 {
	 Vector2 position = new Vector2(88,1687);
	 SpawnEffect(1,0,position,false,SpawnLane.Right);
	 PlayAudio(0);
	 DelayedCallback(350,()=>{
	 FireShell08();
	;});
     }

     /// <summary>
     /// FireShell01's arguments are duplicated inline in Begine's lambda.
     /// </summary>
     private void FireShell01()
	 {
 SpawnShellAt(0,0,default(Vector2),CollisionType.UnitCollision,false,SpawnLane.Right);

     }

     public void StartWave07(string argument)
	 {
	 Vector2 position = new Vector2(936,1318);
	 SpawnEffectAt(0,0,position,false,SpawnLane.Right);
	 PlayBgm(0);
	 DelayedCallback(1718,()=>{
	 LaunchShell02();
	;});
     }

     /// <summary>
     /// FireShell13 serves StartWave49, SendEvent and StartWave30. StartWave30 waits the least of
     /// the three, at 51, against 729 and 1472.
     /// </summary>
     private void FireShell13()
	 {
 SpawnShellAt(0,1,default(Vector2),CollisionType.HeroCollision,true,SpawnLane.Right);

     }

     public void StartWave09(string argument)
	 {
	 Vector2 position = new Vector2(1311,1381);
	 SpawnEffect(0,1,position,false,SpawnLane.Right);
	 PlayAudio(0);
	 DelayedCallbackAlt(1401,()=>{
	 LaunchShell01();
	;});
     }

     public void StartWave10(string argument)
	 {
	 Vector2 position = new Vector2(1993,223);
	 SpawnEffectNode(1,1,position,false,SpawnLane.Left);
	 PlayAudio(1);
	 DelayedCallback(951,()=>{
	 BurstShell02();
	;});
     }

     public void StartWave11(string argument)
	 {
	 Vector2 position = new Vector2(1581,1862);
	 SpawnEffectAt(0,0,position,true,SpawnLane.Right);
	 PlayAudioFromItem(1);
	 DelayedCallbackAlt(794,()=>{
	 LaunchShell03();
	;});
     }

     public void StartWave14(string argument)
	 {
	 Vector2 position = new Vector2(1639,583);
	 SpawnEffectFromController(1,1,position,true,SpawnLane.Left);
	 PlayBgm(1);
	 DelayedCallback(1931,()=>{
	 FireShell05();
	;});
     }

     public void StartWave15(string argument)
	 {
	 Vector2 position = new Vector2(970,379);
	 SpawnEffectFromController(0,1,position,true,SpawnLane.Left);
	 PlayAudioFromItem(1);
	 // StartWave15 passes 1948, the largest whole-number delay among all the entry points.
	 DelayedCallbackAlt(1948,()=>{
	 FireShell01();
	;});
     }

     public void StartWave18(string argument)
	 {
	 Vector2 position = new Vector2(431,923);
	 SpawnEffectNode(0,0,position,true,SpawnLane.Left);
	 PlayAudioOneShot(0);
	 DelayedCallbackAlt(662,()=>{
	 FireShell04();
	;});
     }

     /// <summary>
     /// FireShell02 is used by StartWave05 and StartWave27.
     /// </summary>
     private void FireShell02()
	 {
 SpawnShellAt(1,1,default(Vector2),CollisionType.UnitCollision,false,SpawnLane.Right);

     }

     public void StartWave22(string argument)
	 {
	 Vector2 position = new Vector2(1005,435);
	 SpawnEffectNode(1,1,position,false,SpawnLane.Right);
	 PlayAudioFromController(0);
	 DelayedCallback(1218,()=>{
	 FireShell10();
	;});
     }

     /// <summary>
     /// StartWave25 is the only caller of FireShell03.
     /// </summary>
     private void FireShell03()
	 {
 SpawnShellAt(0,1,default(Vector2),CollisionType.UnitCollision,false,SpawnLane.Right);

     }

     public void StartWave23(string argument)
	 {
	 Vector2 position = new Vector2(216,766);
	 SpawnEffect(1,1,position,true,SpawnLane.Right);
	 PlayAudioOneShot(0);
	 DelayedCallbackAlt(277,()=>{
	 FireShell09();
	;});
     }

     /// <summary>
     /// StartWave14 is the only caller of FireShell05. FireShell08 matches it except that its flag
     /// is true.
     /// </summary>
     private void FireShell05()
	 {
 SpawnShellAt(1,0,default(Vector2),CollisionType.UnitCollision,false,SpawnLane.Left);

     }

     /// <summary>
     /// StartWave41 is the only caller of LaunchShell06.
     /// </summary>
     private void LaunchShell06()
	 {
 SpawnShell(0,1,default(Vector2),CollisionType.UnitCollision,true,SpawnLane.Left);

     }

     public void StartWave26(string argument)
	 {
	 Vector2 position = new Vector2(314,771);
	 SpawnEffectOnController(1,0,position,false,SpawnLane.Left);
	 PlayBgm(0);
	 DelayedCallbackAlt(392,()=>{
	 FireShell08();
	;});
     }

     private void FireShell06()
	 {
 SpawnShellAt(1,1,default(Vector2),CollisionType.UnitCollision,false,SpawnLane.Left);

     }

     public void StartWave27(string argument)
	 {
	 Vector2 position = new Vector2(1591,651);
	 SpawnEffectNode(1,0,position,false,SpawnLane.Left);
	 PlayAudio(0);
	 DelayedCallback(73,()=>{
	 FireShell02();
	;});
     }

     public void StartWave32(string argument)
	 {
	 Vector2 position = new Vector2(758,1191);
	 SpawnEffectFromController(1,0,position,false,SpawnLane.Left);
	 PlayAudioOneShot(0);
	 DelayedCallbackAlt(373,()=>{
	 FireShell10();
	;});
     }

     /// <summary>
     /// StartWave01 is the only caller of LaunchShell05.
     /// </summary>
     private void LaunchShell05()
	 {
 SpawnShell(1,1,default(Vector2),CollisionType.UnitCollision,false,SpawnLane.Left);

     }

     public void StartWave35(string argument)
	 {
	 Vector2 position = new Vector2(930,533);
	 SpawnEffect(1,0,position,false,SpawnLane.Left);
	 PlayAudioFromController(1);
	 DelayedCallbackAlt(547,()=>{
	 FireShell11();
	;});
     }

     /// <summary>
     /// LaunchShell07 and LaunchShell08 pass identical arguments, yet each has its own callers, so
     /// keeping them aligned has to be done by hand.
     /// </summary>
     private void LaunchShell07()
	 {
 SpawnShell(0,1,default(Vector2),CollisionType.HeroCollision,true,SpawnLane.Left);

     }

     public void StartWave44(string argument)
	 {
	 Vector2 position = new Vector2(1078,572);
	 SpawnEffectAt(1,1,position,true,SpawnLane.Right);
	 PlayAudioFromItem(1);
	 DelayedCallbackAlt(1161,()=>{
	 FireShell11();
	;});
     }

     public void StartWave45(string argument)
	 {
	 Vector2 position = new Vector2(753,1320);
	 SpawnEffect(0,0,position,false,SpawnLane.Right);
	 PlayAudioOneShot(0);
	 DelayedCallbackAlt(138,()=>{
	 LaunchShell04();
	;});
     }

     /// <summary>
     /// LaunchShell09 is scheduled by StartWave19 and StartWave04. It matches LaunchShell08 except
     /// that it uses SpawnLane.Right.
     /// </summary>
     private void LaunchShell09()
	 {
 SpawnShell(0,1,default(Vector2),CollisionType.HeroCollision,true,SpawnLane.Right);

     }

     public void StartWave48(string argument)
	 {
	 Vector2 position = new Vector2(48,817);
	 SpawnEffectFromOthers(0,0,position,true,SpawnLane.Right);
	 PlayAudioFromController(0);
	 DelayedCallback(1263,()=>{
	 FireShell11();
	;});
     }

     /// <summary>
     /// FireShell09 passes the same arguments as FireShell10 but is scheduled only by StartWave23.
     /// </summary>
     private void FireShell09()
	 {
 SpawnShellAt(0,1,default(Vector2),CollisionType.UnitCollision,true,SpawnLane.Left);

     }

     public void StartWave50(string argument)
	 {
	 Vector2 position = new Vector2(33,1569);
	 SpawnEffectNode(1,1,position,false,SpawnLane.Right);
	 PlayAudioFromController(0);
	 DelayedCallback(1175,()=>{
	 FireShell14();
	;});
     }

     /// <summary>
     /// StartWave43 is the only caller of FireShell12.
     /// </summary>
     private void FireShell12()
	 {
 SpawnShellAt(1,1,default(Vector2),CollisionType.HeroCollision,true,SpawnLane.Left);

     }

     public void StartWave51(string argument)
	 {
	 Vector2 position = new Vector2(1584,1595);
	 SpawnEffectFromOthers(0,0,position,true,SpawnLane.Left);
	 PlayBgm(0);
	 // StartWave51 passes 36, the smallest whole-number delay among all the entry points.
	 DelayedCallbackAlt(36,()=>{
	 LaunchShell03();
	;});
     }
	}
	}
