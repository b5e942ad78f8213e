/*
 * Creates a green light effect, spawns an effect on the left lane, then spawns a shell on the
 * right lane that collides with units.
 */
using UnityEngine;
using Defense.LevelGame;



    namespace Defense.Actions
    {
        public class Potion_poison : Action, IScriptedAction
        {
                public void Begine(string argument)
                {
                        CreateLightEffect(0.5f, 0.2f, 1f, 1f, new Color32((byte)152, (byte)255, (byte)139, (byte)0));
                        SpawnEffectFromOthers(0, 0, new Vector2(), false, SpawnLane.Left);
                        // The shell appears at x 9, y 0 in the right lane.
                        Vector2 shellPosition = new Vector2(9f, 0f);
                        SpawnShellAt(0, 0, shellPosition, CollisionType.UnitCollision, false, SpawnLane.Right);
                    
                }
                
                
        
        }
    }
