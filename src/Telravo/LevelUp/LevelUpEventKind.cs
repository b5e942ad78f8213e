namespace Telravo.LevelUp {
    /// <summary>
    /// Kind of a queued progress event. LevelUpEventManager.InvokeEvent hands the first six kinds to
    /// PrimaryHandlers … SenaryHandlers; the other names are the same kinds under the names callers use.
    /// </summary>
    public enum LevelUpEventKind {
        LevelReached,   // PrimaryHandlers: an object became available, availability is recomputed
        GradeReady,     // SecondaryHandlers: an object was granted / unlocked
        RewardReady,    // TertiaryHandlers: an object was rewarded
        CardsReady,     // QuaternaryHandlers: a timed object (re)started or gave its reward
        UnlockReady,    // QuinaryHandlers: a content card is shown
        CompleteReady,  // SenaryHandlers: a card can be upgraded, the level-up card is shown
        /// <summary>
        /// The last distinct value. InvokeEvent has no handler list for it.
        /// </summary>
        Deferred,       // no handler: kept in the queue only
        /// <summary>
        /// Aliases share a number, so a switch cannot list both names, and ToString on such a value
        /// may give either name.
        /// </summary>
        Load = RewardReady,             // a social mission's progress: TertiaryHandlers report it
        ChoiceReady = LevelReached,     // gate opened / object completed
        CardsUpdated = CompleteReady,
        UpgradeAvailable = CompleteReady,
        UpgradeReady = CompleteReady,
        ADMNJIOFIOF = UnlockReady       // content reward (RewardKind.ADMNJIOFIOF)
    }
}
