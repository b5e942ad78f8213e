/*
 * Queues tokens pushed from anywhere and hands them out in push order, either draining the whole
 * queue each frame from Update or at once through ProcessTokens. Each token is first announced
 * through TokenDispatched, then raises its own signal, then feeds every subscribed mission whose
 * condition waits for its kind and whose filter token, if any, matches it. A token stays at the
 * queue's head while it is dispatched, so IsBusy is true during its own dispatch. Processing
 * starts on, and ProcessTokens(false) holds tokens until it is turned back on.
 */
using Defense.Core.Assets;
using Defense.LevelUp;
using System;
using System.Collections.Generic;
using Telravo;
using UnityEngine;

namespace Defense
{
    /// <summary>
    ///     Token bus: a pushed <see cref="Token"/> is queued and, when processed, handed on to the action conditions
    ///     (<see cref="TokenDispatched"/>), to the token's own signal and to every <see cref="MissionLevelUp"/> that waits for it
    /// </summary>
    public class TokenManager : Telravo.Singleton<TokenManager>
    {
        public class TokenEventArgs
        {
            public Token Token;

            public TokenKind Kind;

            public TokenEventArgs(Token token, TokenKind kind)
            {
                Token = token;
                Kind = kind;
            }
        }

        private struct TokenEntry
        {
            public TokenKind Kind;
            public Token Token;
            /// <summary>
            /// Passed unchanged to the token's RaiseSignal.
            /// </summary>
            public bool Flag;

            public TokenEntry(TokenKind kind, Token token, bool flag)
            {
                Kind = kind;
                Token = token;
                Flag = flag;
            }
        }

        /// <summary>
        /// Static, so handlers can subscribe whether or not the singleton exists yet; it fires for
        /// every dispatched token before any mission sees it.
        /// </summary>
        public static OneArgEvent<TokenEventArgs> TokenDispatched = new OneArgEvent<TokenEventArgs>();

        private Queue<TokenEntry> tokenQueue = new Queue<TokenEntry>();

        /// <summary>
        /// The missions that Dispatch feeds; Subscribe keeps nulls and duplicates out of the list.
        /// </summary>
        private List<MissionLevelUp> missions = new List<MissionLevelUp>();

        /// <summary>
        /// Starts true, so tokens pushed before any ProcessTokens call are still dispatched on the
        /// next Update.
        /// </summary>
        private bool processing = true;

        /// <summary>
        /// Counts the head token while it is being dispatched, because that token is dequeued only
        /// afterwards.
        /// </summary>
        public bool IsBusy { get { return tokenQueue.Count > 0; } }

        public bool HasPendingTokens { get { return IsBusy; } }

        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }

        private void Update()
        {
            if (processing)
            {
                // Tokens pushed by handlers during the drain join the same loop and are dispatched
                // in this frame too.
                DispatchQueued();
            }
        }

        #region Tokens

        public void PushToken(TokenKind kind, Token token, bool flag = false)
        {
            // A null token is dropped silently, so Dispatch can use entry.Token without a null
            // check.
            if (token == null)
            {
                return;
            }
            tokenQueue.Enqueue(new TokenEntry(kind, token, flag));
        }

        public void QueueToken(TokenKind kind, Token token, bool flag = false) { PushToken(kind, token, flag); }

        public void RaiseToken(TokenKind kind, Token token, bool flag = false) { PushToken(kind, token, flag); }

        public void AddToken(TokenKind kind, Token token, bool flag = false) { PushToken(kind, token, flag); }

        public void PostToken(TokenKind kind, Token token, bool flag = false) { PushToken(kind, token, flag); }

        public void SendToken(TokenKind kind, Token token, bool flag = false) { PushToken(kind, token, flag); }

        public void SubmitToken(TokenKind kind, Token token, bool flag = false) { PushToken(kind, token, flag); }

        public void RegisterToken(TokenKind kind, Token token, bool flag = false) { PushToken(kind, token, flag); }

        public void ChangeCount(TokenKind kind, Token token, bool flag = false) { PushToken(kind, token, flag); }

        public void EnqueueToken(TokenKind kind, Token token, bool flag = false) { PushToken(kind, token, flag); }

        public void PublishToken(TokenKind kind, Token token, bool flag = false) { PushToken(kind, token, flag); }

        /// <summary>
        ///     Hands the queued tokens on now and keeps doing so each frame; <c>false</c> holds them in the queue until the next call
        /// </summary>
        public void ProcessTokens(bool process = true)
        {
            processing = process;
            // Turning processing on drains the queue now rather than at the next Update; turning
            // it off leaves queued tokens where they are.
            if (processing)
            {
                DispatchQueued();
            }
        }

        private void DispatchQueued()
        {
            while (tokenQueue.Count > 0)
            {
                // Peek, not Dequeue: the entry stays at the head until its dispatch ends, so a
                // token pushed by a handler goes in behind it.
                TokenEntry entry = tokenQueue.Peek();
                try
                {
                    Dispatch(entry);
                }
                catch (Exception exception)
                {
                    // A failing step is logged and the token is still dequeued, so one bad token
                    // cannot stall the queue. The throw cuts off the rest of that token's
                    // dispatch; for example, a throw in RaiseSignal means no mission gets the
                    // token.
                    Debug.LogError("TokenManager dispatch exception " + exception.Message);
                }
                tokenQueue.Dequeue();
            }
        }

        private void Dispatch(TokenEntry entry)
        {
            // The order is fixed: the general event first, then the token's own signal, then the
            // missions.
            TokenDispatched.Invoke(new TokenEventArgs(entry.Token, entry.Kind));
            entry.Token.RaiseSignal(entry.Kind, entry.Flag);
            // Iterates over a copy, so a mission may subscribe or unsubscribe while being fed. The
            // Contains check skips missions removed during this loop, and missions added during it
            // wait for the next token.
            foreach (MissionLevelUp mission in missions.ToArray())
            {
                if (!missions.Contains(mission))
                {
                    continue;
                }
                MissionAsset missionAsset = mission.GetLinkedAsset() as MissionAsset;
                // Only missions whose linked asset is a MissionAsset with a condition waiting for
                // this kind are fed.
                if (missionAsset == null || missionAsset.condition == null || missionAsset.condition.conditionEvent != entry.Kind)
                {
                    continue;
                }
                Token filter = missionAsset.condition.MatchTriggerToken();
                // A filter must be of the token's exact runtime type and must match it; a null
                // filter accepts any token of the kind. Example: a filter of a different Token
                // subclass rejects the token even if Matches would accept it.
                if (filter != null && (filter.GetType() != entry.Token.GetType() || !filter.Matches(entry.Token)))
                {
                    continue;
                }
                // The mission gets the token's playload, not the token itself.
                mission.AddCondition(entry.Token.playload);
            }
        }

        #endregion

        #region Missions

        private void Subscribe(MissionLevelUp mission)
        {
            // Null and repeated subscriptions are ignored, so a mission is fed at most once per
            // token.
            if (mission != null && !missions.Contains(mission))
            {
                missions.Add(mission);
            }
        }

        private void Unsubscribe(MissionLevelUp mission)
        {
            // Removing a mission that is not in the list does nothing.
            missions.Remove(mission);
        }

        public void NLFHHJFMOEL(MissionLevelUp mission) { Subscribe(mission); }

        public void SubscribeMission(MissionLevelUp mission) { Subscribe(mission); }

        public void AddMission(MissionLevelUp mission) { Subscribe(mission); }

        public void GHHNLGBKIEG(MissionLevelUp mission) { Subscribe(mission); }

        public void GFJCBCIJNNJ(MissionLevelUp mission) { Subscribe(mission); }

        public void PGNOONMLFJJ(MissionLevelUp mission) { Subscribe(mission); }

        public void WatchMission(MissionLevelUp mission) { Subscribe(mission); }

        public void KDJGOALCBJF(MissionLevelUp mission) { Unsubscribe(mission); }

        public void BAIMFDEPMFF(MissionLevelUp mission) { Unsubscribe(mission); }

        public void UnsubscribeMission(MissionLevelUp mission) { Unsubscribe(mission); }

        public void RemoveMission(MissionLevelUp mission) { Unsubscribe(mission); }

        public void LIPFCOHOGJA(MissionLevelUp mission) { Unsubscribe(mission); }

        public void UnwatchMission(MissionLevelUp mission) { Unsubscribe(mission); }

        #endregion
    }
}
