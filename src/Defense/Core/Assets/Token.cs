/*
 * Base type for a token carrying an int playload that raises a three-argument event with itself, a
 * TokenKind and a flag.
 */
using System;
using Telravo;

namespace Defense.Core.Assets {

	[Serializable]
	public abstract class Token {

		public int playload {
			get;

			protected set;
		}

		protected Token() {
		}

		public virtual bool Matches(Token other) {
			return true;
		}

		public virtual ThreeArgEvent<Token, TokenKind, bool> GetSignal() {
			return new ThreeArgEvent<Token, TokenKind, bool>();
		}

		public void RaiseSignal(TokenKind kind, bool flag) {
			// The base GetSignal builds a new event on every call, so unless a subclass overrides
			// it, this invokes an object no earlier caller holds.
			var signal = this.GetSignal();
			signal.Invoke(this, kind, flag);
		}

		public override string ToString() {
			return string.Format("Token: event - {0}, playload {1}", this.GetSignal().GetType(), this.playload);
		}
	}

}
