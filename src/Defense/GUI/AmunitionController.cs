/*
 * Keeps a row of ammo icons under this object in step with the selected weapon and the hero's
 * level. Selecting a weapon destroys any old icons and builds one per magazine slot, and a level
 * change repaints them. Listeners are added in Start and removed in OnDestroy.
 */
using System.Collections.Generic;
using Defense.LevelGame;
using Defense.Core.Assets;
using UnityEngine;
using UnityEngine.Events;

namespace Defense.GUI
{
    public class AmunitionController : MonoBehaviour
    {
        public Amunition AmmoPrefab;

        List<Amunition> _amunitions;

        WeaponAsset _weaponAsset;
        /// <summary>
        /// Recomputed from the current weapon on each read, so the loop below calls the formula
        /// once per iteration.
        /// </summary>
        public int MagazineSize { get { return CombatFormulas.GetAmmoCount(_weaponAsset); } }//аммуницию брать здесь
        void AmunitionShootEvent(WeaponAsset weaponAsset)
        {
            _weaponAsset = weaponAsset;
            if (_amunitions != null)
            {
                _amunitions.ForEach((Amunition obj) => { Destroy(obj.gameObject); });
                _amunitions = null;
            }
            // A zero-size magazine leaves the list null, so PowerupEvent then does nothing.
            if (MagazineSize == 0) return;

            _amunitions = new List<Amunition>();
            for (int i = 0; i < MagazineSize; i++)
            {
                _amunitions.Add(CreatAmunition());
            }
        }

        void PowerupEvent(int level)
        {
            if (_amunitions == null) return;
            for (int i = 0; i < _amunitions.Count; i++)
            {
                // With level 3 and five icons, indices 0–2 get true and 3–4 get false.
                _amunitions[i].Repaint(level > i);
            }
        }

        public void Start()
        {
            LevelController.OnWeaponSelected.AddListener(AmunitionShootEvent);
            DCharacterController<HeroesAsset, HeroMechanic>.LevelChanged.AddListener(PowerupEvent);
        }

        void OnDestroy()
        {
            LevelController.OnWeaponSelected.RemoveListener(AmunitionShootEvent);
            DCharacterController<HeroesAsset, HeroMechanic>.LevelChanged.RemoveListener(PowerupEvent);
        }

        public Amunition CreatAmunition()
        {
            Amunition instance = Instantiate(AmmoPrefab);
            // Passing false keeps the prefab's local layout rather than its world position.
            instance.transform.SetParent(transform, false);
            return instance;
        }
    }
}
