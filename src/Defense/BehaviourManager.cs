/*
 * Spreads GameObject creation and destruction across frames under a per-frame real-time budget,
 * and gathers prefab assets into a cache keyed by path. PreCash walks level waves, towers,
 * weapons, skill trees, items and FX, recursively collecting referenced prefab assets into a list
 * without duplicates; LoadPrecash or LoadPrecashAll then resolve each one into the path
 * dictionary. The InstantiateGameObject and QueueInstantiate methods only enqueue spawn requests,
 * and DestroyGameObject enqueues removals, optionally after a delay. Update drains creations
 * first, then deletions, until FrameBudget seconds have passed.
 */
using Defense.Core.Assets;
using static Telravo.Delegates;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
namespace Defense {
	public class BehaviourManager : MonoBehaviour {

		private static BehaviourManager mInstance;
		/// <summary>
		/// Looks up the scene's BehaviourManager on first access and caches it; while none exists
		/// it returns null and searches again on every access.
		/// </summary>
		internal static BehaviourManager Instance {
			get {
				if (mInstance == null) {
					mInstance = FindObjectOfType<BehaviourManager>();
				}

				return mInstance;
			}
		}

		internal static BehaviourManager GetInstance() {
			return Instance;
		}

		/// <summary>
		/// Each spawn request is paired with the callback run once its object exists; FIFO order
		/// keeps requests in the order they were made.
		/// </summary>
		private Queue<KeyValuePair<SpawnInfo, SingleAction<SpawnInfo>>> mCreateObjects = new Queue<KeyValuePair<SpawnInfo, SingleAction<SpawnInfo>>>();
		private Queue<GameObject> mDeleteObjects = new Queue<GameObject>();

		/// <summary>
		/// Seconds of real time Update may spend per frame across both queues; at zero or below
		/// neither loop runs, so nothing is ever created or destroyed.
		/// </summary>
		public float FrameBudget;
		private float mLastTime;

		//make precashing on the load level screen.
		// list added by:
		// LevelWave.cs
		// TowerAsset
		// WeaponAsset
		// SkillTreesAsset
		// ItemAsset
		// FXAsset
		private List<Telravo.Serialized.PrefabAsset> mActions = new List<Telravo.Serialized.PrefabAsset>();
		//Dictionary by PathName; GameObject.
		private Dictionary<string, GameObject> mActionPrefabs = new Dictionary<string, GameObject>();

		/// <summary>
		/// Only towerAssets is checked for null; every other list argument must be non-null or the
		/// ForEach call throws. Call this before LoadPrecash so the list is filled.
		/// </summary>
		public void PreCash(
			HeroesAsset defaultHeroesAsset, 
			List<LevelWave> levelWaves,
			List<TowerAsset> towerAssets, 
			List<WeaponAsset> weaponAssets, 
			List<SkillTreesAsset> skillThrees, 
			List<ItemAsset> itemAssets, 
			List<FXAsset> fxAssets) {



			AddActionToPrecash(defaultHeroesAsset);

			// Only timeline entries that carry a unit contribute to the cache.
			levelWaves.ForEach(itm => itm.wave.ForEach(wave => wave.timelineGrafs.ForEach(g => 
			{
				if (g.unit != null)
					this.PrecashUnit(g.unit);
			})));
			if(towerAssets != null)
				towerAssets.ForEach(itm => { AddActionToPrecash(itm); itm.targetMasksChance.ForEach(mask_ => this.AddActionToPrecash(mask_.mask)); });
			
			weaponAssets.ForEach(itm => { 
				itm.equipmentMasks.ForEach(mask_ => this.AddActionToPrecash(mask_));
				itm.defenseMasks.ForEach(mask_ => this.AddActionToPrecash(mask_));
				itm.targetMasksChance.ForEach(mask_ => this.AddActionToPrecash(mask_.mask));
			
			AddActionToPrecash(itm);});
			skillThrees.ForEach(itm => itm.skills.ForEach(skill => AddActionToPrecash(skill)));

			itemAssets.ForEach(itm => { 
				AddActionToPrecash(itm);
				itm.equipmentMasks.ForEach(mask_ => { AddActionToPrecash(mask_); });
			});
			fxAssets.ForEach(itm => AddActionToPrecash(itm.prefab));
		}

		/// <summary>
		/// Recurses through everything an action asset references: effects, shells with their
		/// target masks, empties, masks, action items, weapons and units.
		/// </summary>
		private void AddActionToPrecash(ActionAsset asset) {
			if (asset == null)
				return;

			// Masks additionally carry an FX prefab and a weapon list that must be collected too.
			if (asset is MaskAsset) {
				var mask = asset as MaskAsset;
				if (mask.fxes != null)
					AddActionToPrecash(mask.fxes.prefab);

				if (mask.maskWeapon != null) {
					mask.maskWeapon.ForEach(itm => { PrecashWeapon(itm);});
				}
			}

			asset.effects.ForEach(f => { AddActionToPrecash(f.prefab); });
			asset.shells.ForEach(f => {
				f.targetMasksChance.ForEach(mask1 => AddActionToPrecash(mask1.mask));

				AddActionToPrecash(f.prefab); AddActionToPrecash(f);
			});
			asset.emptys.ForEach(f => { AddActionToPrecash(f); });
			asset.masks.ForEach(f => { AddActionToPrecash(f); });
			asset.actoinItems.ForEach(f => { AddActionToPrecash(f); });
			asset.weapons.ForEach(f => { PrecashWeapon(f); });
			asset.units.ForEach(f => { PrecashUnit(f); AddActionToPrecash(f.prefab); });
		}

		/// <summary>
		/// The Contains check keeps each asset in the list once, at the cost of a linear scan per
		/// addition.
		/// </summary>
		private void AddActionToPrecash(Telravo.Serialized.PrefabAsset asset) {
			if (!mActions.Contains(asset)) {
				mActions.Add(asset);
			}
		}

		private void PrecashWeapon(WeaponAsset itm) {
			itm.equipmentMasks.ForEach(mask_ => AddActionToPrecash(mask_));
			itm.defenseMasks.ForEach(mask_ => AddActionToPrecash(mask_));
			itm.targetMasksChance.ForEach(mask_ => AddActionToPrecash(mask_.mask));
			AddActionToPrecash(itm);
		}

		private void PrecashUnit(UnitAsset itm) {
			AddActionToPrecash(itm);
			itm.targetMasksChance.ForEach(mask_ => AddActionToPrecash(mask_.mask));
		}

		public void LoadPrecash() {
			mActions.ForEach(itm => { LoadPrecashAsset(itm); });
		}

		/// <summary>
		/// The first asset registered for a path wins; later assets with the same path are ignored,
		/// and Value is only read for paths not yet cached.
		/// </summary>
		public void LoadPrecashAsset(Telravo.Serialized.PrefabAsset itm) {
			if (!mActionPrefabs.ContainsKey(itm.path)) {
				mActionPrefabs.Add(itm.path, itm.Value);
			}
		}

		/// <summary>
		/// Nothing is created here; the object appears during a later Update, which passes the
		/// SpawnInfo with Preview set to callBack and the GameObject to OnCreatedByServer.
		/// </summary>
		public void InstantiateGameObject(GameObject prefab, Vector3 position, Hashtable objectValues, SingleAction<SpawnInfo> callBack, SingleAction<GameObject> OnCreatedByServer, string instantiateName) {
			SpawnInfo value = new SpawnInfo() { Properties = objectValues, Origin = prefab, Position = position, Callback = OnCreatedByServer, Label = instantiateName };
			var objec = new KeyValuePair<SpawnInfo, SingleAction<SpawnInfo>>(value, callBack);

			mCreateObjects.Enqueue(objec);
		}
		/// <summary>
		/// An empty or uncached key leaves prefab null, so Update creates an empty GameObject named
		/// instantiateName instead.
		/// </summary>
		public void InstantiateGameObject(string prefabKey, Vector3 position, Hashtable objectValues, SingleAction<SpawnInfo> callBack, SingleAction<GameObject> OnCreatedByServer, string instantiateName) {

			GameObject prefab = null;
			if (!string.IsNullOrEmpty(prefabKey) && mActionPrefabs.ContainsKey(prefabKey)) {
				prefab = mActionPrefabs[prefabKey];
			}

			InstantiateGameObject(prefab, position, objectValues, callBack, OnCreatedByServer, instantiateName);
		}
		public void InstantiateGameObject(Vector3 position, Hashtable objectValues, SingleAction<SpawnInfo> callBack, SingleAction<GameObject> OnCreatedByServer, string instantiateName) {

			InstantiateGameObject(string.Empty, position, objectValues, callBack, OnCreatedByServer, instantiateName);
		}
		public void QueueInstantiateA(GameObject prefab, Vector3 position, Hashtable objectValues, SingleAction<SpawnInfo> callBack, SingleAction<GameObject> OnCreatedByServer, string instantiateName) {
			SpawnInfo info = new SpawnInfo() { Properties = objectValues, Origin = prefab, Position = position, Callback = OnCreatedByServer, Label = instantiateName };
			mCreateObjects.Enqueue(new KeyValuePair<SpawnInfo, SingleAction<SpawnInfo>>(info, callBack));
		}
		public void QueueInstantiateB(GameObject prefab, Vector3 position, Hashtable objectValues, SingleAction<SpawnInfo> callBack, SingleAction<GameObject> OnCreatedByServer, string instantiateName) {
			SpawnInfo info = new SpawnInfo() { Properties = objectValues, Origin = prefab, Position = position, Callback = OnCreatedByServer, Label = instantiateName };
			mCreateObjects.Enqueue(new KeyValuePair<SpawnInfo, SingleAction<SpawnInfo>>(info, callBack));
		}

		/// <summary>
		/// Only an exact zero queues at once; any other delay goes through a coroutine on this
		/// component.
		/// </summary>
		public void DestroyGameObject(GameObject gameObject, float delayDestroy = 0f) {
			if (delayDestroy == 0)
				mDeleteObjects.Enqueue(gameObject);
			else
				StartCoroutine(DelayDestroyGameObject(gameObject, delayDestroy));
		}
		public void LoadPrecashAll() {
			mActions.ForEach(itm => { LoadPrecashAsset(itm); });
		}
		public void CachePrefabIfMissing(Telravo.Serialized.PrefabAsset itm) {
			if (!mActionPrefabs.ContainsKey(itm.path)) {
				mActionPrefabs.Add(itm.path, itm.Value);
			}
		}
		/// <summary>
		/// Because the coroutine runs on this MonoBehaviour, disabling or destroying the manager
		/// stops it and the object is never queued.
		/// </summary>
		private IEnumerator DelayDestroyGameObject(GameObject gameObject, float delay) {

			yield return new WaitForSeconds(delay);
			mDeleteObjects.Enqueue(gameObject);
		}

		void Awake() {

		}

		public void Update() {

			// One start time serves both loops, so slow creations can use up the whole budget and
			// postpone deletions. For example, with FrameBudget 0.004 and creations taking 0.005
			// seconds, no deletion runs that frame.
			mLastTime = Time.realtimeSinceStartup;
			while (mCreateObjects.Count > 0 && Time.realtimeSinceStartup - mLastTime < FrameBudget) {

				var kgvalue = mCreateObjects.Dequeue();
				GameObject g = null;
				if (kgvalue.Key.Origin == null) {
					g = new GameObject(kgvalue.Key.Label);
				} else {

					g = Instantiate(kgvalue.Key.Origin);
					// With Label "Enemy" and a prefab named "Orc", the name becomes "Enemy -
					// Orc(Clone)".
					g.name = kgvalue.Key.Label + " - " + g.name;
				}

				g.transform.position = kgvalue.Key.Position;
				kgvalue.Key.Preview = g;
				// The queued callBack is invoked without a null check, so every enqueue must
				// supply one.
				kgvalue.Value(kgvalue.Key);

				if (kgvalue.Key.Callback != null)
					kgvalue.Key.Callback(g);
			}

			while (mDeleteObjects.Count > 0 && Time.realtimeSinceStartup - mLastTime < FrameBudget) {
				var modelPoint = mDeleteObjects.Dequeue();

				// Objects already destroyed compare equal to null through Unity's overloaded
				// operator, so they are skipped.
				if (modelPoint != null) {
					Destroy(modelPoint);
				}
			}
		}
	}
}
