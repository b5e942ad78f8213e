using System;
using UnityEngine;

namespace Defense.Core.Assets
{
	/// <summary>
	/// Условие миссии / действия: событие TokenManager, токен-фильтр этого события и требуемое значение
	/// </summary>
	[Serializable]
	public class Condition
	{
		[Tooltip("Event")]
		public TokenKind conditionEvent;
		[Tooltip("Value")]
		public int value;

		[Tooltip("Token")]
		public Token triggerToken;

		/// <summary>
		/// Токен-фильтр, который соответствует событию условия
		/// </summary>
		public Token MatchTriggerToken()
		{
			return triggerToken;
		}
	}
}
