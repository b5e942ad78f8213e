using System;
using System.Collections.Generic;
using UnityEngine;

namespace Telravo
{
    // The back key (Android back, Escape): screens and dialogs register what it does while they are open;
    // a press runs the action of the newest open one. The host presses it with `click BackButtonController.BackButton`.
    public class BackButtonController : Singleton<BackButtonController>
    {
        private class Entry
        {
            public Action Action;
            public GameObject Owner;
        }

        private readonly List<Entry> entries = new List<Entry>();

        private int blocks;

        // atBottom: the screen's own back action, kept under the dialogs opened over it
        public void DeterminateButton(Action action, GameObject owner, bool atBottom)
        {
            DeleteButton(owner);
            Entry entry = new Entry { Action = action, Owner = owner };
            if (atBottom)
                entries.Insert(0, entry);
            else
                entries.Add(entry);
        }

        public void DeleteButton(GameObject owner)
        {
            entries.RemoveAll(e => e.Owner == owner);
        }

        public void BlockBackButton(bool block)
        {
            blocks = Mathf.Max(0, blocks + (block ? 1 : -1));
        }

        public void BackButton()
        {
            entries.RemoveAll(e => e.Owner == null);
            if (blocks > 0 || entries.Count == 0)
                return;
            entries[entries.Count - 1].Action();
        }
    }
}
