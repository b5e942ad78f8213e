/*
 * Reads a string as a horizontal coordinate and fires one spawn-effect call at a fixed height.
 * Every public method follows the same path. float.TryParse turns the argument into px, and a
 * Vector2 pairs px with a constant y between 0 and 1987. Then exactly one call from the
 * SpawnEffect family is made, with two integers, a bool and a lane. The class declares no fields,
 * so its methods can be called in any order; only the y constant, the chosen variant and its
 * arguments differ between them.
 */
namespace Defense.Actions
{

    public class C_jelly_ball_empty : LevelGame.Action, IActionScript
    {
        public void DropJellyAtTop(string value)
        {
            // The bool result of TryParse is discarded. On null or unparsable input px stays 0, so
            // "abc" spawns at (0, 1869) instead of throwing. Parsing follows the current culture:
            // under a culture whose group separator is a period, "12.5" reads as 125.
            float px;
            float.TryParse(value, out px);
            // Example: value "250" gives pos (250, 1869). Only x comes from the caller, and y is
            // fixed per method.
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 1869);
            SpawnEffectAt(1, 1, pos, true, LevelGame.SpawnLane.Left);
        }

        public void DropJellyAtUpperMid(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 614);
            // This call differs from DropJellyAtTop in both variant (SpawnEffectFromController)
            // and flag (false). Variant, integers, flag and lane are all chosen per method, so
            // copy all of them exactly when adding a sibling.
            SpawnEffectFromController(0, 0, pos, false, LevelGame.SpawnLane.Left);
        }

        public void SendEventAlt(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 417);
            // SendEventAlt spawns the same way as the DropJelly methods: "7.5" yields (7.5, 417),
            // passed to SpawnEffect with flag true on the Left lane.
            SpawnEffect(1, 1, pos, true, LevelGame.SpawnLane.Left);
        }

        public void Begine(string value)
        {
            float px;
            float.TryParse(value, out px);
            // Begine uses y 0, the lowest height in this class, and sends to the Right lane
            // through SpawnEffectFromOthers.
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 0);
            SpawnEffectFromOthers(0, 0, pos, false, LevelGame.SpawnLane.Right);
        }

        public void DropJellyAtHigh(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 588);
            SpawnEffectFromController(1, 0, pos, true, LevelGame.SpawnLane.Left);
        }

        public void DropJellyAtLowMid(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 469);
            SpawnEffectFromController(0, 0, pos, true, LevelGame.SpawnLane.Right);
        }

        public void DropJellyAtBand(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 505);
            SpawnEffectNode(1, 1, pos, false, LevelGame.SpawnLane.Right);
        }

        public void DropJellyAtCrest(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 1921);
            SpawnEffectFromOthers(1, 0, pos, true, LevelGame.SpawnLane.Left);
        }

        public void DropJellyAtRise(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 1109);
            SpawnEffectFromOthers(1, 0, pos, false, LevelGame.SpawnLane.Left);
        }

        public void DropJellyAtDip(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 1786);
            SpawnEffectFromOthers(0, 0, pos, false, LevelGame.SpawnLane.Left);
        }

        public void DropJellyAtPeak(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 1987);
            // The y here, 1987, is the largest constant in the class. Paired with flag false and
            // the Right lane, it differs from DropJellyAtCrest's 1921, which is sent on the Left
            // with flag true.
            SpawnEffectAt(1, 0, pos, false, LevelGame.SpawnLane.Right);
        }

        public void DropJellyAtShelf(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 711);
            SpawnEffectFromController(0, 1, pos, true, LevelGame.SpawnLane.Left);
        }

        public void DropJellyAtFloor(string value)
        {
            float px;
            float.TryParse(value, out px);
            // Heights do not follow the method names: this one uses y 22, while DropJellyAtGround
            // uses 796 and DropJellyAtTop 1869. Read the constant, not the name.
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 22);
            SpawnEffectOnController(1, 1, pos, false, LevelGame.SpawnLane.Left);
        }

        public void DropJellyAtRoof(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 1315);
            SpawnEffectNode(1, 1, pos, true, LevelGame.SpawnLane.Left);
        }

        public void DropJellyAtGround(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 796);
            SpawnEffectOnController(0, 0, pos, false, LevelGame.SpawnLane.Left);
        }

        public void DropJellyAtLedge(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 314);
            SpawnEffectFromController(1, 1, pos, false, LevelGame.SpawnLane.Left);
        }

        public void DropJellyAtSummit(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 1935);
            SpawnEffect(0, 0, pos, true, LevelGame.SpawnLane.Right);
        }

        public void DropJellyAtNook(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 906);
            SpawnEffectFromOthers(1, 0, pos, false, LevelGame.SpawnLane.Right);
        }

        public void DropJellyAtValley(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 919);
            SpawnEffect(0, 0, pos, false, LevelGame.SpawnLane.Right);
        }

        public void DropJellyAtStep(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 509);
            SpawnEffectAt(1, 0, pos, true, LevelGame.SpawnLane.Right);
        }

        public void DropJellyAtSlope(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 348);
            SpawnEffect(0, 1, pos, true, LevelGame.SpawnLane.Right);
        }

        public void DropJellyAtEdge(string value)
        {
            float px;
            float.TryParse(value, out px);
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 269);
            SpawnEffectOnController(0, 1, pos, false, LevelGame.SpawnLane.Right);
        }

        public void DropJellyAtLane(string value)
        {
            float px;
            float.TryParse(value, out px);
            // Example: value "-40" parses to -40 and passes through unclamped, so pos becomes
            // (-40, 409).
            UnityEngine.Vector2 pos = new UnityEngine.Vector2(px, 409);
            SpawnEffectNode(0, 1, pos, false, LevelGame.SpawnLane.Right);
        }
    }
}
