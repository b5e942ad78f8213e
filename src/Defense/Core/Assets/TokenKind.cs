namespace Defense.Core.Assets {

	/// <summary>
	/// Event kind a <see cref="Token"/> is pushed with to the TokenManager
	/// (grouped by the token class the event carries).
	/// </summary>
	public enum TokenKind {
		// LevelUpToken
		GemRewarded,
		/// <summary>
		/// Values are implicit: GemRewarded is 0 and GemEarned is 1. Inserting a member shifts
		/// every later value, so stored or compared numbers change.
		/// </summary>
		GemEarned,
		LevelUpCompleted,
		FAHOPDHNJNP,
		HPONMFEGDBL,
		// TalentToken
		Talent,
		TalentUpgraded,
		JNOBLFOJLCJ,
		// GateToken
		GateCompleted,
		GateSpeedUp,
		// IntToken
		HeroCount,
		CurrentLevel,
		OFDLKGBMGAI,
		// UnitKillToken
		FGIGBLGDPBB,
		// MaskToken
		MaskAdded,
		MaskRefreshed,
		MaskExtended,
		MaskHeld,
		MaskLocked,
		MaskFrozen,
		MaskPaused,
		// SkillToken
		Skill2,
		SkillPurchased,
		// TowerKillToken
		TowerDamaged,
		TowerDestroyed,
		TowerRemoved,
		// ItemToken
		ItemUsed,
		// WeaponToken
		WeaponBought,
		Gold,
		Lives,
		ShotsFired,
		Failures,
		BLMDBAGAACA,
		FOFAJHCLIFP,
		// ShellToken
		ShellHit,
		// ResolveLevelToken
		LevelResolved,
		LevelFinished,
		// DamageToken
		Damage,
		// KeyToken
		KeyUsed,
		// ChestToken
		OKMGMGEIGLL,
		// IntToken: the diamonds earned (LevelUpManager.AddGold)
		DiamondsEarned
	}

}
