namespace Defense.LevelGame
{
    // the character a state runs on, as its states see it (DCharacterController implements it)
    public interface ConditionContext
    {
        System.Type GetCurrentConditionType();
        void SetArgument(string argument);
        void PlayAudio(string audioKey);
        void PlayAnimationWithWeapon(string animationName, bool loop);
        void PlayTowerAnimation(string animationName, bool loop);
        bool GetFlagComplete(string flagName);
        ActionController GetController();
    }
}
