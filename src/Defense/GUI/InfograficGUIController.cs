/*
 * Builds floating infographics over gameplay: sprite popups, damage and status labels, item-drop
 * widgets and progress bars, all parented under this controller's transform. Popups and labels go
 * through BehaviourManager. The spawner packs a target, an offset and a payload into a Hashtable
 * and passes a callback. Once the instance exists, the callback reads SpawnInfo.Properties, places
 * the preview at target position plus offset, reparents it and calls a display method on its
 * ObjectInfo or DamageInfo component. Item drops and progress bars are instantiated directly and
 * returned to the caller. The attach helpers differ only in the worldPositionStays flag they pass
 * to SetParent.
 */
using Telravo;
using static Telravo.Delegates;
using Defense.Core.Assets;
using System.Collections;
using UnityEngine;
using Defense.LevelGame;
namespace Defense.GUI
{
    /// <summary>
    /// Single shared instance whose transform becomes the parent of every popup, label, drop widget
    /// and bar created here.
    /// </summary>
    public class InfograficGUIController : Singleton<InfograficGUIController>
    {

        #region  ПУТИ К ИНТЕРФЕЙСАМ  /////////////////////////////////////////////////////////////////
        /// <summary>
        /// Tween target handed to popups that show CurrencySprite: currency, hit-block, play,
        /// level-up, hero, reward-list and use-count popups.
        /// </summary>
        [SerializeField]public Transform CurrencyTarget;
        /// <summary>
        /// Tween target for every star and wave popup.
        /// </summary>
        [SerializeField]public Transform SecondaryTarget;
        /// <summary>
        /// Tween target for every skill popup.
        /// </summary>
        [SerializeField]public Transform SkillTarget;
        /// <summary>
        /// Tween target for rune popups, whose sprites come from the rune asset rather than from a
        /// field here.
        /// </summary>
        [SerializeField]public Transform RuneTarget;
        #endregion ///////////////////////////////////////////////////////////////////////////////////


        #region  СПРАЙТЫ   /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Sprite shown by every popup that uses CurrencyTarget.
        /// </summary>
        [SerializeField]
        public Sprite CurrencySprite;
        /// <summary>
        /// Sprite for all star popups, paired with SecondaryTarget.
        /// </summary>
        [SerializeField]
        public Sprite StarSprite;
        /// <summary>
        /// Sprite for all skill popups, paired with SkillTarget.
        /// </summary>
        [SerializeField]
        public Sprite SkillSprite;
        /// <summary>
        /// Sprite for wave popups, paired with SecondaryTarget.
        /// </summary>
        [SerializeField]
        public Sprite WaveSprite;
        #endregion ///////////////////////////////////////////////////////////////////////////////////


        #region  ПРЕФАБ  ИНФОГРАФИКИ  //////////////////////////////////////////////////////////////
        /// <summary>
        /// Prefab cloned for unit bars by the local, world and UI-root unit bar factories.
        /// </summary>
        [SerializeField]
        public GUIProgressCharacterController UnitProgressBarPrefab;

        /// <summary>
        /// Prefab cloned for hero bars by the hero bar factories.
        /// </summary>
        [SerializeField]
        public GUIProgressCharacterController HeroProgressBarPrefab;
        /// <summary>
        /// Cloned directly with Instantiate, not through BehaviourManager, by the three item-drop
        /// factories.
        /// </summary>
        [SerializeField]
        public ItemDropGUIController ItemDropPrefab;

        /// <summary>
        /// Its gameObject is what BehaviourManager instantiates for every damage and status label.
        /// </summary>
        [SerializeField]
        public DamageInfo DamageInfoPrefab;

        /// <summary>
        /// Its gameObject is what BehaviourManager instantiates for every sprite popup, immediate
        /// or queued.
        /// </summary>
        [SerializeField]
        public ObjectInfo ObjectInfoPrefab;
        #endregion ///////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Immediate skill popup with no text; the arguments match InstantiateSkillPointInfo and
        /// SpawnSkillSlot exactly.
        /// </summary>
        public void SpawnSkillCostInfo(Transform _target, Vector2 _offset)
        {
            InstantiateObjectInfo(_target, _offset,
                SkillTarget,
                string.Empty,
                SkillSprite
            );
        }

        /// <summary>
        /// Immediate wave popup with no text; the arguments match InstantiateWaveInfo and
        /// SpawnWaveBanner.
        /// </summary>
        public void SpawnWaveCounter(Transform _target, Vector2 _offset)
        {
            InstantiateObjectInfo(_target, _offset,
                SecondaryTarget,
                string.Empty,
                WaveSprite
            );
        }

        public void InstantiateSkillPointInfo(Transform _target, Vector2 _offset)
        {
            InstantiateObjectInfo(_target, _offset,
                SkillTarget,
                string.Empty,
                SkillSprite
            );
        }

        /// <summary>
        /// Queued rune popup at zero offset, so it sits on the target itself. The sprite comes from
        /// the first equipment item, so equipmentItems must hold at least one entry.
        /// </summary>
        public void SpawnRuneDropInfo(RunaAsset _runa, Transform _target)
        {
            QueueObjectInfo(_target, Vector2.zero,
                RuneTarget,
                string.Empty,
                _runa.equipmentItems[0].icon_drop.GetDropSprite()
            );
        }

        /// <summary>
        /// Creates the drop widget synchronously and returns it, so the caller holds the reference.
        /// AttachWorld keeps whatever world placement the widget has after SetFollowTarget6.
        /// </summary>
        public ItemDropGUIController SpawnItemDrop(Transform _target, Vector2 _offset)
        {
            ItemDropGUIController dropItem = Instantiate(ItemDropPrefab) as ItemDropGUIController;

            dropItem.SetFollowTarget6(_target, _offset);
            AttachWorld(dropItem.gameObject);

            return dropItem;
        }

        /// <summary>
        /// Immediate currency popup whose text is the value with a plus sign, e.g. 25 gives "+25";
        /// a negative value gives "+-5".
        /// </summary>
        public void InstantiateCurrensyInfo(Transform _target, Vector2 _offset, int _value)
        {
            InstantiateObjectInfo(_target, _offset,
                CurrencyTarget,
                "+" + _value,
                CurrencySprite
            );
        }

        /// <summary>
        /// worldPositionStays is true, so the object keeps its world position, rotation and scale
        /// under this transform; the body is the same as AttachWorld and AttachWorldExtra.
        /// </summary>
        private void AttachWorldAlt(GameObject _go)
        {
            _go.transform.SetParent(this.transform, true);
        }

        /// <summary>
        /// The value is appended with no separator, e.g. 3 gives "hit_block3".
        /// </summary>
        public void SpawnHitBlockInfo(Transform _target, Vector2 _offset, int _value)
        {
            InstantiateObjectInfo(_target, _offset,
                CurrencyTarget,
                "hit_block" + _value,
                CurrencySprite
            );
        }

        /// <summary>
        /// Callback for SpawnAttackInfo and SpawnTestAction. It reparents with worldPositionStays
        /// false before writing the position. That order matters: SetParent with false keeps the
        /// local coordinates and so moves the object, and the world position written afterwards is
        /// then final. If Holder is null, no position is written and the instance keeps its local
        /// position from the reparent. It then shows the label through ShowGameplayLabel.
        /// </summary>
        private void OnAttackInfoCreated(SpawnInfo _evt)
        {
            DamageInfo    info          = _evt.Preview.GetComponent<DamageInfo>();
            Transform      Holder      = _evt.Properties["Damage Info"] as Transform;
            DamageInfo2    data          = _evt.Properties[" combo: "] as DamageInfo2;
            Vector2         offset      = (Vector2)_evt.Properties["Update Rade Energy "];

            AttachLocalAlt(info.gameObject);

            if (Holder != null)
            {
                info.transform.position =
                    Holder.position
                    +
                    (Vector3)offset;
            }

            info.ShowGameplayLabel(data);
        }

        /// <summary>
        /// Queued through the alternate queue path; the text is "Play" plus the value, e.g. 2 gives
        /// "Play2".
        /// </summary>
        public void SpawnPlayInfo(Transform _target, Vector2 _offset, int _value)
        {
            QueueObjectInfoAlt(_target, _offset,
                CurrencyTarget,
                "Play" + _value,
                CurrencySprite
            );
        }

        /// <summary>
        /// Queued through QueueObjectInfo; the value is concatenated after the literal text.
        /// </summary>
        public void SpawnLevelUpInfo(Transform _target, Vector2 _offset, int _value)
        {
            QueueObjectInfo(_target, _offset,
                CurrencyTarget,
                "LEVELUP Invoke event {0} object: {1}" + _value,
                CurrencySprite
            );
        }

        /// <summary>
        /// Wraps the text in a DamageInfo2 and spawns a damage-label prefab at the target's
        /// position, handled by OnAttackInfoCreated. _target must be non-null, because its position
        /// is read before any check.
        /// </summary>
        public void SpawnAttackInfo(Transform _target, Vector2 _offset, string _text)
        {
            Hashtable arguments = new Hashtable();
            arguments["attack"] 			= _target;
            arguments["CompleteComboDelay"] 	= 	new 	DamageInfo2(_text);
            arguments["Список ultra скилл три должен быть назначен"] 	= 	_offset;

            BehaviourManager.GetInstance().InstantiateGameObject(DamageInfoPrefab.gameObject, _target.position, arguments, OnAttackInfoCreated, (SingleAction<GameObject>)null, "NULL");
        }

        /// <summary>
        /// Same arguments as SpawnWaveCounter and SpawnWaveBanner.
        /// </summary>
        public void InstantiateWaveInfo(Transform _target, Vector2 _offset)
        {
            InstantiateObjectInfo(_target, _offset,
                SecondaryTarget,
                string.Empty,
                WaveSprite
            );
        }

        /// <summary>
        /// Like SpawnItemDrop, but it uses SetFollowTarget and AttachLocal. With worldPositionStays
        /// false, the widget's local transform carries over as-is under this controller.
        /// </summary>
        public ItemDropGUIController InstanctiateItemDropGUI(Transform _target, Vector2 _offset)
        {
            ItemDropGUIController dropItem = Instantiate(ItemDropPrefab) as ItemDropGUIController;

            dropItem.SetFollowTarget(_target, _offset);
            AttachLocal(dropItem.gameObject);

            return dropItem;
        }

        /// <summary>
        /// The caller supplies the DamageInfo2 itself; OnHitBackInfoCreated displays it.
        /// </summary>
        public void SpawnMonsterHitBack(Transform _target, Vector2 _offset, DamageInfo2 _damage)
        {
            Hashtable arguments = new Hashtable();
            arguments["/"] 			= _target;
            arguments["Info"] 		= _damage;
            arguments["MissionAvalible"] 	= _offset;

            BehaviourManager.Instance.InstantiateGameObject(DamageInfoPrefab.gameObject, _target.position, arguments, OnHitBackInfoCreated, (SingleAction<GameObject>)null, "++++ Monster Hit Back ++++");
        }

        /// <summary>
        /// Callback for InstantiateObjectInfo, reading the same five keys that method writes. The
        /// offset entry is unboxed with a cast, so it must be present. A missing entry is null, and
        /// casting null to Vector2 throws.
        /// </summary>
        private void OnObjectInfoCreated(SpawnInfo _evt)
        {
            Transform    target         = _evt.Properties["target"]         as Transform;
            Transform    tweenTarget    = _evt.Properties["tweenTarget"]     as Transform;
            Vector2    offset         = (Vector2)_evt.Properties["offset"];
            string    text           = (string)_evt.Properties["text"];
            Sprite    sprite         = _evt.Properties["sprite"]     as Sprite;

            // Converting the Vector2 offset sets its z to 0: a target at (2, 3, 1) with offset
            // (0.5, 1) gives (2.5, 4, 1).
            if (target 								 != null)
            {
                _evt.Preview.transform.position 	  = target.position + (Vector3)offset;
            }
            // Positioning comes first, and worldPositionStays true then keeps that world spot
            // under this parent.
            AttachWorld(_evt.Preview);

            ObjectInfo info  = _evt.Preview.GetComponent<ObjectInfo>();
            info.SetAsset( sprite, tweenTarget, text );
        }

        /// <summary>
        /// Anchors a localized MpRegen label to the hero. LevelController.Instance2.HeroTransform
        /// must exist, because its position is read for the spawn point. OnPooledDamageInfoCreated
        /// handles the instance.
        /// </summary>
        public void SpawnMpRegenInfo()
        {
            string text = Telravo.LocalizationManager.ResolveAssetText(LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{ 107,154,251,41,231,5,236,121,173,44,240,191,84,234,27,122,80,61,215,120,144,118,228,140,98,221,206,197,90,68,40,33,129,3,161,159,47,38,166,93,52,178,5,240,47,133,119,0,1,171,37,147,180,112,98,4,242,95,113,183,5,137,91,26,202,117,127,191,134,163,60,48,78,155,220,249,136,203,146,252,55,104,54,12,118,209,241,28,216,19,25,207,162,120,241,25,85,170,2,169,109,164,78,72,251,44,210,198,23,137,11,58,146,30,31,91,241,77,38,145,193,151,7,74,192,75,110,111}, true), true);

            Hashtable arguments = new Hashtable();

            arguments["IAP"] 			= Defense.LevelGame.LevelController.Instance2.HeroTransform;

            arguments["EndMove"] = new 	DamageInfo2(DamageKind.MpRegen, text);
            arguments["Сумарное количество масок на оружие не должно быть более 4-х"] = new Vector2(1614, 372);

            BehaviourManager.GetInstance().InstantiateGameObject(DamageInfoPrefab.gameObject,
                Defense.LevelGame.LevelController.Instance2.HeroTransform.position, arguments, OnPooledDamageInfoCreated, (SingleAction<GameObject>)null, "MP regen");
        }

        /// <summary>
        /// Queued rune popup using the cost sprite of the first equipment item, so at least one
        /// item is needed.
        /// </summary>
        public void SpawnRuneCostInfo(RunaAsset _runa, Transform _target)
        {
            QueueObjectInfo(_target, Vector2.zero,
                RuneTarget,
                string.Empty,
                _runa.equipmentItems[0].icon_drop.GetCostSprite()
            );
        }

        /// <summary>
        /// Immediate popup whose text is "Hero" plus the value, e.g. 5 gives "Hero5".
        /// </summary>
        public void SpawnHeroInfo(Transform _target, Vector2 _offset, int _value)
        {
            InstantiateObjectInfo(_target, _offset,
                CurrencyTarget,
                "Hero" + _value,
                CurrencySprite
            );
        }

        /// <summary>
        /// Third item-drop variant. It uses SetFollowTarget4 and a world-keeping attach, and
        /// returns the widget to the caller.
        /// </summary>
        public ItemDropGUIController CreateItemDropKeepWorld(Transform _target, Vector2 _offset)
        {
            ItemDropGUIController dropItem = Instantiate(ItemDropPrefab) as ItemDropGUIController;

            dropItem.SetFollowTarget4(_target, _offset);
            AttachWorldAlt(dropItem.gameObject);

            return dropItem;
        }

        /// <summary>
        /// Instantiates the bar, applies its layout, then attaches it with worldPositionStays
        /// false. The body matches CreateProgressBarLocal. InstantiateUnitProgressBar and
        /// InstantiateHeroProgressBar use it.
        /// </summary>
        private GUIProgressCharacterController CreateProgressBar(GUIProgressCharacterController _prefab, Transform _target, Vector2 _offset, float _percentage)
        {

            GUIProgressCharacterController progressBar = Instantiate(_prefab) as GUIProgressCharacterController;

            progressBar.ApplyLayout(_target, _offset, _percentage);
            AttachLocal(progressBar.gameObject);

            return progressBar;
        }

        /// <summary>
        /// worldPositionStays true. Used by CreateProgressBarWorld, OnEmptyAssetInfoCreated and
        /// OnQueuedObjectInfoCreated.
        /// </summary>
        private void AttachWorldExtra(GameObject _go)
        {
            _go.transform.SetParent(this.transform, true);
        }

        /// <summary>
        /// Queued star popup; SpawnStarsSpritePopup and SpawnStarsLabel pass the same arguments.
        /// </summary>
        public void SpawnStarsPopup(Transform _target, Vector2 _offset)
        {
            QueueObjectInfo(_target, _offset,
                SecondaryTarget,
                string.Empty,
                StarSprite
            );
        }

        /// <summary>
        /// Immediate rune popup using the info sprite of the first equipment item.
        /// </summary>
        public void SpawnRuneInfo(RunaAsset _runa, Transform _target)
        {
            InstantiateObjectInfo(_target, Vector2.zero,
                RuneTarget,
                string.Empty,
                _runa.equipmentItems[0].icon_drop.GetInfoSprite()
            );
        }

        /// <summary>
        /// Text label through OnPooledDamageInfoCreated; _target must be non-null for the spawn
        /// position.
        /// </summary>
        public void SpawnUseInfo(Transform _target, Vector2 _offset, string _text)
        {
            Hashtable arguments = new Hashtable();
            arguments["Use"] 			= _target;
            arguments["damage"] 	= 	new 	DamageInfo2(_text);
            arguments["Колличество вейвов рейда должн быть > 0"] 	= 	_offset;

            BehaviourManager.Instance.InstantiateGameObject(DamageInfoPrefab.gameObject, _target.position, arguments, OnPooledDamageInfoCreated, (SingleAction<GameObject>)null, LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{ 17,24,94,73,145,46,96,132,191,34,131,83,156,197,3,245,131,1,192,53,221,54,173,132,160,205,68,192,217,8,179,117,238,230,29,157,54,10,224,246,130,21,93,70,14,214,176,33,196,71,74,241,219,69,16,75,101,156,121,89,233,22,160,222,8,41,222,188,179,165,215,91,72,109,115,243,163,199,218,253,188,102,59,232,59,138,24,124,169,125,192,34,21,5,59,226,107,229,255,121,38,171,145,184,0,221,170,192,208,61,184,201,153,252,117,64,240,190,124,49,234,134,75,33,60,195,153,173}, true));
        }

        /// <summary>
        /// Queued skill popup with the same arguments as SpawnSkillSpritePopup.
        /// </summary>
        public void SpawnSkillPointPopup(Transform _target, Vector2 _offset)
        {
            QueueObjectInfo(_target, _offset,
                SkillTarget,
                string.Empty,
                SkillSprite
            );
        }

        /// <summary>
        /// worldPositionStays false: the existing local position, rotation and scale are
        /// reinterpreted in this transform's space.
        /// </summary>
        private void AttachLocalAlt(GameObject _go)
        {
            _go.transform.SetParent(this.transform, false);
        }

        /// <summary>
        /// Shared callback for both InstantiateDamageInfo overloads, InstatiateManaInfo,
        /// ShowLevelUpView, SpawnHpRegenTimer and SpawnSecondSlotAlert. The keys match the ones
        /// InstantiateDamageInfo and InstatiateManaInfo write. It reparents locally first, so the
        /// world position written next is not shifted by SetParent. It then shows the data through
        /// ShowMiss.
        /// </summary>
        private void OnDamageInfoCreated(SpawnInfo _evt)
        {
            DamageInfo    info          = _evt.Preview.GetComponent<DamageInfo>();
            Transform      Holder      = _evt.Properties["target"] as Transform;
            DamageInfo2    data          = _evt.Properties["damage"] as DamageInfo2;
            Vector2         offset      = (Vector2)_evt.Properties["offset"];

            AttachLocal(info.gameObject);

            if (Holder != null)
            {
                info.transform.position =
                    Holder.position
                    +
                    (Vector3)offset;
            }

            info.ShowMiss(data);
        }

        /// <summary>
        /// Callback for SpawnMpRegenInfo and SpawnUseInfo. It reparents locally, places the
        /// instance at Holder plus offset only when Holder is non-null, then calls ShowPipeCounter.
        /// </summary>
        private void OnPooledDamageInfoCreated(SpawnInfo _evt)
        {
            DamageInfo    info          = _evt.Preview.GetComponent<DamageInfo>();
            Transform      Holder      = _evt.Properties["BegineRejection"] as Transform;
            DamageInfo2    data          = _evt.Properties[" s"] as DamageInfo2;
            Vector2         offset      = (Vector2)_evt.Properties["EndMove"];

            AttachLocalAlt(info.gameObject);

            if (Holder != null)
            {
                info.transform.position =
                    Holder.position
                    +
                    (Vector3)offset;
            }

            info.ShowPipeCounter(data);
        }

        /// <summary>
        /// Immediate star popup; InstantiateObjectInfo handles placement.
        /// </summary>
        public void InstantiateStarsInfo(Transform _target, Vector2 _offset)
        {
            InstantiateObjectInfo(_target, _offset,
                SecondaryTarget,
                string.Empty,
                StarSprite
            );
        }

        /// <summary>
        /// Star popup through the alternate queue; SpawnStarsPanel and SpawnStarsBanner pass the
        /// same arguments.
        /// </summary>
        public void SpawnStarsHint(Transform _target, Vector2 _offset)
        {
            QueueObjectInfoAlt(_target, _offset,
                SecondaryTarget,
                string.Empty,
                StarSprite
            );
        }

        /// <summary>
        /// Resolves the label text through the unit-text lookup and tags it DamageKind.LevelUp. It
        /// spawns at the hero's position and is handled by OnDamageInfoCreated.
        /// </summary>
        public void ShowLevelUpView()
        {
            string text = Telravo.LocalizationManager.ResolveUnitText("levelupviewevent", true);

            Hashtable arguments = new Hashtable();
            arguments["MainLoading"] = Defense.LevelGame.LevelController.Instance2.HeroTransform;

            arguments["Condition"] = new DamageInfo2(DamageKind.LevelUp, text);
            arguments["DelayToInfo"] 			= new Vector2(449, 1459);

            BehaviourManager.GetInstance().InstantiateGameObject(DamageInfoPrefab.gameObject,
                Defense.LevelGame.LevelController.Instance2.HeroTransform.position, arguments, OnDamageInfoCreated, (SingleAction<GameObject>)null, "Wand_combo_2");
        }

        /// <summary>
        /// Callback for SpawnEmptyAssetInfo. SetParent with worldPositionStays true keeps the spawn
        /// position, and a non-null Holder then overwrites it with Holder plus offset. The label is
        /// shown through ShowLoadGame.
        /// </summary>
        private void OnEmptyAssetInfoCreated(SpawnInfo _evt)
        {
            DamageInfo    info          = _evt.Preview.GetComponent<DamageInfo>();
            Transform      Holder      = _evt.Properties["?null"] as Transform;
            DamageInfo2    data          = _evt.Properties[LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{ 107,154,251,41,231,5,236,121,173,44,240,191,84,234,27,122,80,61,215,120,144,118,228,140,98,221,206,197,90,68,40,33,129,3,161,159,47,38,166,93,52,178,5,240,47,133,119,0,1,171,37,147,180,112,98,4,242,95,113,183,5,137,91,26,202,117,127,191,134,163,60,48,78,155,220,249,136,203,146,252,55,104,54,12,118,209,241,28,216,19,25,207,162,120,241,25,85,170,2,169,109,164,78,72,251,44,210,198,23,137,11,58,146,30,31,91,241,77,38,145,193,151,7,74,192,75,110,111}, true)] as DamageInfo2;
            Vector2         offset      = (Vector2)_evt.Properties["Weapon"];

            AttachWorldExtra(info.gameObject);

            if (Holder != null)
            {
                info.transform.position =
                    Holder.position
                    +
                    (Vector3)offset;
            }

            info.ShowLoadGame(data);
        }

        /// <summary>
        /// Queued counterpart of InstantiateObjectInfo. It packs the same five values, hands them
        /// to QueueInstantiateA and routes the result to OnQueuedObjectInfoCreated. _target must be
        /// non-null.
        /// </summary>
        private void QueueObjectInfo(Transform _target, Vector2 _offset, Transform tweenTarget, string text, Sprite sprite)
        {
            Hashtable arguments = new Hashtable();

            arguments["No warning"] 		        =	_target;
            arguments["иконка должна быть назначенна"] 	        =	tweenTarget;
            arguments["Покупка оффера должна содержаться в покупках магазина"] 				    =	_offset;
            arguments["Колличество алмазов должно быть > 0 для ассета не за рекламу"] 				    =	text;
            arguments["-"] 				=	sprite;

            BehaviourManager.Instance.QueueInstantiateA(ObjectInfoPrefab.gameObject, _target.position, arguments, OnQueuedObjectInfoCreated, null, "[{0}-{2}] {1}");
        }

        /// <summary>
        /// Same steps as CreateProgressBar, but the world-keeping attach leaves the bar where
        /// ApplyLayout placed it. The three UI-root bar factories use it.
        /// </summary>
        private GUIProgressCharacterController CreateProgressBarWorld(GUIProgressCharacterController _prefab, Transform _target, Vector2 _offset, float _percentage)
        {

            GUIProgressCharacterController progressBar = Instantiate(_prefab) as GUIProgressCharacterController;

            progressBar.ApplyLayout(_target, _offset, _percentage);
            AttachWorldExtra(progressBar.gameObject);

            return progressBar;
        }

        /// <summary>
        /// Unit bar through the local-attach factory; the result is the same as
        /// InstantiateUnitProgressBar.
        /// </summary>
        public GUIProgressCharacterController CreateUnitBar(Transform _target, Vector2 _offset, float _percentage)
        {
            return CreateProgressBarLocal(UnitProgressBarPrefab, _target, _offset, _percentage);
        }

        /// <summary>
        /// Caller-built DamageInfo2 shown through OnDamageInfoCreated at the target's position.
        /// </summary>
        public void SpawnHpRegenTimer(Transform _target, Vector2 _offset, DamageInfo2 _damage)
        {
            Hashtable arguments = new Hashtable();

            arguments["EventGUI"] = _target;
            arguments["HP regen"] 	= 	_damage;
            arguments["Hero"] = _offset;

            BehaviourManager.GetInstance().InstantiateGameObject(DamageInfoPrefab.gameObject, _target.position, arguments, OnDamageInfoCreated, (SingleAction<GameObject>)null, "---Creat Timer ");
        }

        /// <summary>
        /// worldPositionStays false, the same as AttachLocalAlt.
        /// </summary>
        private void AttachLocal(GameObject _go)
        {
            _go.transform.SetParent(this.transform, false);
        }

        /// <summary>
        /// Uses the same keys OnDamageInfoCreated reads, so the NoMana label lands at hero position
        /// plus (-1.5, 5.1). For example, a hero at (10, 0, 0) gives (8.5, 5.1, 0).
        /// </summary>
        public void InstatiateManaInfo()
        {

            string text = Telravo.LocalizationManager.GetTextByTag("gui@infografic_no_mana", false);
            Hashtable arguments = new Hashtable();
            arguments["target"] 			= Defense.LevelGame.LevelController.Instance2.HeroTransform;
            arguments["damage"] 	= 	new 	DamageInfo2(DamageKind.NoMana, text);
            arguments["offset"] 	= 	new Vector2(-1.5f, 5.1f);

            BehaviourManager.Instance.InstantiateGameObject(DamageInfoPrefab.gameObject, Defense.LevelGame.LevelController.Instance2.HeroTransform.position, arguments, OnDamageInfoCreated, (SingleAction<GameObject>)null, "Mana Info");
        }

        /// <summary>
        /// Unit bar through CreateProgressBar with local attach.
        /// </summary>
        public GUIProgressCharacterController InstantiateUnitProgressBar(Transform _target, Vector2 _offset, float _percentage)
        {
            return CreateProgressBar(UnitProgressBarPrefab, _target, _offset, _percentage);
        }

        /// <summary>
        /// Text label spawned through QueueInstantiateB and handled by OnDamageInfoCreated.
        /// </summary>
        public void SpawnSecondSlotAlert(Transform _target, Vector2 _offset, string _text)
        {
            Hashtable arguments = new Hashtable();

            arguments["Progress"] 	        = 	_target;
            arguments["Unknown"] 	= 	new 	DamageInfo2(_text);
            arguments["Condition"] 	=
                _offset;
            BehaviourManager.Instance.QueueInstantiateB(DamageInfoPrefab.gameObject,
                _target.position, arguments, OnDamageInfoCreated,
                null, "gui@second_slot_alert");
        }

        public void SpawnSkillSlot(Transform _target, Vector2 _offset)
        {
            InstantiateObjectInfo(_target, _offset,
                SkillTarget,
                string.Empty,
                SkillSprite
            );
        }

        /// <summary>
        /// Immediate rune popup using icon_drop.Value of the first equipment item.
        /// </summary>
        public void InstantiateRunaInfo( RunaAsset _runa,Transform _target)
        {
            InstantiateObjectInfo(_target, Vector2.zero,
                    RuneTarget,
                    string.Empty,
                    _runa.equipmentItems[0].icon_drop.Value
                );
        }

        /// <summary>
        /// Callback for SpawnMonsterHitBack. SetParent with worldPositionStays true keeps the spawn
        /// point unless a non-null Holder overrides it. It ends with ShowDisposeLabel.
        /// </summary>
        private void OnHitBackInfoCreated(SpawnInfo _evt)
        {
            DamageInfo    info          = _evt.Preview.GetComponent<DamageInfo>();
            Transform      Holder      = _evt.Properties["CardShop"] as Transform;
            DamageInfo2    data          = _evt.Properties["Condition"] as DamageInfo2;
            Vector2         offset      = (Vector2)_evt.Properties["offset"];

            AttachWorld(info.gameObject);

            if (Holder != null)
            {
                info.transform.position =
                    Holder.position
                    +
                    (Vector3)offset;
            }

            info.ShowDisposeLabel(data);
        }

        /// <summary>
        /// Hero bar attached with worldPositionStays true; identical to CreateHeroBarAtUiRoot.
        /// </summary>
        public GUIProgressCharacterController CreateHeroBarUiRoot(Transform _target, Vector2 _offset, float _percentage)
        {
            return CreateProgressBarWorld(HeroProgressBarPrefab, _target, _offset, _percentage);
        }

        /// <summary>
        /// Main path for immediate sprite popups; most public popup spawners that do not queue go
        /// through it. The instance spawns at the target's position, and OnObjectInfoCreated later
        /// moves it to position plus offset and fills it. _target must be non-null.
        /// </summary>
        private void InstantiateObjectInfo(Transform _target, Vector2 _offset, Transform tweenTarget, string text, Sprite sprite)
        {
            Hashtable arguments = new Hashtable();

            arguments["target"] 			    = 	_target;
            arguments["tweenTarget"] 	    = 	tweenTarget;
            arguments["offset"] 		= 	_offset;
            arguments["text"] 				= 	text;
            arguments["sprite"] 			= 	sprite;

            BehaviourManager.Instance.InstantiateGameObject(ObjectInfoPrefab.gameObject, _target.position, arguments, OnObjectInfoCreated, (SingleAction<GameObject>)null, "Object Info");
        }

        /// <summary>
        /// Unit bar attached with worldPositionStays true through CreateProgressBarWorld.
        /// </summary>
        public GUIProgressCharacterController CreateUnitBarUiRoot(Transform _target, Vector2 _offset, float _percentage)
        {
            return CreateProgressBarWorld(UnitProgressBarPrefab, _target, _offset, _percentage);
        }

        public void SpawnStarsPanel(Transform _target, Vector2 _offset)
        {
            QueueObjectInfoAlt(_target, _offset,
                SecondaryTarget,
                string.Empty,
                StarSprite
            );
        }

        /// <summary>
        /// Rune popup on the alternate queue using the hint sprite of the first equipment item.
        /// </summary>
        public void SpawnRuneHint(RunaAsset _runa, Transform _target)
        {
            QueueObjectInfoAlt(_target, Vector2.zero,
                RuneTarget,
                string.Empty,
                _runa.equipmentItems[0].icon_drop.GetHintSprite()
            );
        }

        /// <summary>
        /// Reads the second equipment item, so equipmentItems needs at least two entries.
        /// SpawnSecondRuneCost passes the same arguments.
        /// </summary>
        public void SpawnSecondRuneHint(RunaAsset _runa, Transform _target)
        {
            QueueObjectInfoAlt(_target, Vector2.zero,
                RuneTarget,
                string.Empty,
                _runa.equipmentItems[1].icon_drop.GetSecondSprite()
            );
        }

        /// <summary>
        /// Callback for SpawnEnableInfo and SpawnStarsRequest. It reparents locally, places the
        /// instance at Holder plus offset when Holder is non-null, then calls ShowSeparator.
        /// </summary>
        private void OnMoveInfoCreated(SpawnInfo _evt)
        {
            DamageInfo    info          = _evt.Preview.GetComponent<DamageInfo>();
            Transform      Holder      = _evt.Properties["move_backward"] as Transform;
            DamageInfo2    data          = _evt.Properties["Tower"] as DamageInfo2;
            Vector2         offset      = (Vector2)_evt.Properties["Талант должен быть назначен в амулет"];

            AttachLocalAlt(info.gameObject);

            if (Holder != null)
            {
                info.transform.position =
                    Holder.position
                    +
                    (Vector3)offset;
            }

            info.ShowSeparator(data);
        }

        /// <summary>
        /// Variant that attaches through AttachWorld; only CreateHeroBar calls it.
        /// </summary>
        private GUIProgressCharacterController CreateProgressBarWorldAlt(GUIProgressCharacterController _prefab, Transform _target, Vector2 _offset, float _percentage)
        {

            GUIProgressCharacterController progressBar = Instantiate(_prefab) as GUIProgressCharacterController;

            progressBar.ApplyLayout(_target, _offset, _percentage);
            AttachWorld(progressBar.gameObject);

            return progressBar;
        }

        /// <summary>
        /// Hero bar through CreateProgressBar with local attach.
        /// </summary>
        public GUIProgressCharacterController InstantiateHeroProgressBar(Transform _target, Vector2 _offset, float _percentage)
        {
            return CreateProgressBar(HeroProgressBarPrefab, _target, _offset, _percentage);
        }

        /// <summary>
        /// Skill popup on the alternate queue.
        /// </summary>
        public void SpawnSkillHint(Transform _target, Vector2 _offset)
        {
            QueueObjectInfoAlt(_target, _offset,
                SkillTarget,
                string.Empty,
                SkillSprite
            );
        }

        public void SpawnStarsBanner(Transform _target, Vector2 _offset)
        {
            QueueObjectInfoAlt(_target, _offset,
                SecondaryTarget,
                string.Empty,
                StarSprite
            );
        }

        public void SpawnWaveBanner(Transform _target, Vector2 _offset)
        {
            InstantiateObjectInfo(_target, _offset,
                SecondaryTarget,
                string.Empty,
                WaveSprite
            );
        }

        /// <summary>
        /// Queued popup whose text is the literal with the value appended directly.
        /// </summary>
        public void SpawnRewardListInfo(Transform _target, Vector2 _offset, int _value)
        {
            QueueObjectInfo(_target, _offset,
                CurrencyTarget,
                "Список наград не должен быть пустым" + _value,
                CurrencySprite
            );
        }

        /// <summary>
        /// Spawned through QueueInstantiateA and handled by OnMoveInfoCreated; _target must be
        /// non-null.
        /// </summary>
        public void SpawnEnableInfo(Transform _target, Vector2 _offset, DamageInfo2 _damage)
        {
            Hashtable arguments = new Hashtable();

            arguments["Enable"] = _target;
            arguments["The number of elements in the dictionary ({0}) is greater than the available space from index to the end of the destination array {1}."] 	= 	_damage;
            arguments["LCO"] 	= 	_offset;

            BehaviourManager.GetInstance().QueueInstantiateA(DamageInfoPrefab.gameObject, _target.position, arguments, OnMoveInfoCreated, null, "move_flag");
        }

        /// <summary>
        /// Same body as CreateProgressBar; CreateUnitBar is its only caller.
        /// </summary>
        private GUIProgressCharacterController CreateProgressBarLocal(GUIProgressCharacterController _prefab, Transform _target, Vector2 _offset, float _percentage)
        {

            GUIProgressCharacterController progressBar = Instantiate(_prefab) as GUIProgressCharacterController;

            progressBar.ApplyLayout(_target, _offset, _percentage);
            AttachLocal(progressBar.gameObject);

            return progressBar;
        }

        /// <summary>
        /// Resolves the text through the skill-text lookup, tags it DamageKind.Notice and anchors
        /// it to the hero. OnAttackInfoCreated handles it.
        /// </summary>
        public void SpawnTestAction()
        {
            string text = Telravo.LocalizationManager.ResolveSkillText("Test Action", false);

            Hashtable arguments = new Hashtable();
            arguments["x"] = Defense.LevelGame.LevelController.Instance2.HeroTransform;


            arguments["Объект "] = new             DamageInfo2(DamageKind.Notice, text);
            arguments["Необходимо переопределить метод GetComplete"] 	= 	new 	Vector2(1586, 950);

            BehaviourManager.Instance.InstantiateGameObject(DamageInfoPrefab.gameObject,
                Defense.LevelGame.LevelController.Instance2.HeroTransform.position, arguments, OnAttackInfoCreated, (SingleAction<GameObject>)null, "?unsuported");
        }

        private void AttachWorld(GameObject _go)
        {
            _go.transform.SetParent(this.transform, true);
        }

        /// <summary>
        /// Callback for QueueObjectInfo. When target is non-null it positions the preview at target
        /// plus offset, then attaches it keeping that world spot. It passes sprite, tween target
        /// and text to ShowSearchError.
        /// </summary>
        private void OnQueuedObjectInfoCreated(SpawnInfo _evt)
        {
            Transform    target         = _evt.Properties["market_id"]         as Transform;
            Transform    tweenTarget    = _evt.Properties["Покупка оффера должна содержаться в покупках магазина"]     as Transform;
            Vector2    offset         = (Vector2)_evt.Properties["Один из аудиоассетов == null"];
            string    text           = (string)_evt.Properties["New Card id "];
            Sprite    sprite         = _evt.Properties[" к интерфейсу ICardAsset не удачна"]     as Sprite;

            if (target 								 != null)
            {
                _evt.Preview.transform.position 	  = target.position + (Vector3)offset;
            }
            AttachWorldExtra(_evt.Preview);

            ObjectInfo info  = _evt.Preview.GetComponent<ObjectInfo>();
            info.ShowSearchError( sprite, tweenTarget, text );
        }

        /// <summary>
        /// Callback for QueueObjectInfoAlt. It has the same placement steps as
        /// OnQueuedObjectInfoCreated, attaches through AttachWorld and ends with
        /// ShowAchievementCategoryWarning.
        /// </summary>
        private void OnQueuedObjectInfoCreatedAlt(SpawnInfo _evt)
        {
            Transform    target         = _evt.Properties["GUI@weapon_props_damage"]         as Transform;
            Transform    tweenTarget    = _evt.Properties["Leap Indicator: "]     as Transform;
            Vector2    offset         = (Vector2)_evt.Properties["GateInfo"];
            string    text           = (string)_evt.Properties["Update"];
            Sprite    sprite         = _evt.Properties["Back Camera"]     as Sprite;

            if (target 								 != null)
            {
                _evt.Preview.transform.position 	  = target.position + (Vector3)offset;
            }
            AttachWorld(_evt.Preview);

            ObjectInfo info  = _evt.Preview.GetComponent<ObjectInfo>();
            info.ShowAchievementCategoryWarning( sprite, tweenTarget, text );
        }

        /// <summary>
        /// Overload for a prebuilt DamageInfo2. Its keys match OnDamageInfoCreated, so the label
        /// lands at target position plus offset.
        /// </summary>
        public void InstantiateDamageInfo(Transform _target, Vector2 _offset, DamageInfo2 _damage)
        {
            Hashtable arguments = new Hashtable();
            arguments["target"] 			= _target;
            arguments["damage"] 			= _damage;
            arguments["offset"] 			= _offset;


            BehaviourManager
                .Instance
                .InstantiateGameObject(
                    DamageInfoPrefab.gameObject,
                    _target.position,
                    arguments,
                    OnDamageInfoCreated,
                    (SingleAction<GameObject>)null,
                    "Damage Info");
        }

        /// <summary>
        /// Text label queued through QueueInstantiateB and shown by OnEmptyAssetInfoCreated.
        /// </summary>
        public void SpawnEmptyAssetInfo(Transform _target, Vector2 _offset, string _text)
        {
            Hashtable arguments = new Hashtable();

            arguments["0/"] 	        = 	_target;
            arguments["sprite"] 	= 	new 	DamageInfo2(_text);
            arguments["hit"] 	=
                _offset;
            BehaviourManager.GetInstance().QueueInstantiateB(DamageInfoPrefab.gameObject,
                _target.position, arguments, OnEmptyAssetInfoCreated,
                null, "Empty asset has been created");
        }

        /// <summary>
        /// String overload: it wraps the text in a DamageInfo2 and otherwise follows the
        /// DamageInfo2 overload, with the same keys and callback.
        /// </summary>
        public void InstantiateDamageInfo(Transform _target, Vector2 _offset, string _text)
        {
            Hashtable arguments = new Hashtable();

            arguments["target"] 					= _target;
            arguments["damage"] 			= new DamageInfo2(_text);
            arguments["offset"] 			= _offset;

            BehaviourManager.Instance.InstantiateGameObject(DamageInfoPrefab.gameObject, _target.position, arguments, OnDamageInfoCreated, (SingleAction<GameObject>)null, "Playload Info");
        }

        /// <summary>
        /// Hero bar through CreateProgressBarWorldAlt.
        /// </summary>
        public GUIProgressCharacterController CreateHeroBar(Transform _target, Vector2 _offset, float _percentage)
        {
            return CreateProgressBarWorldAlt(HeroProgressBarPrefab, _target, _offset, _percentage);
        }

        /// <summary>
        /// Text label queued through QueueInstantiateB and handled by OnMoveInfoCreated.
        /// </summary>
        public void SpawnStarsRequest(Transform _target, Vector2 _offset, string _text)
        {
            Hashtable arguments = new Hashtable();

            arguments["ACHIEVEMENT_ID_PLACEHOLDER"] 			= _target;
            arguments["Prefabs/"] 	= 	new 	DamageInfo2(_text);
            arguments["stars"] 	= 	_offset;

            BehaviourManager.Instance.QueueInstantiateB(DamageInfoPrefab.gameObject, _target.position, arguments, OnMoveInfoCreated, null, "GateCompleteGUI");
        }

        public void SpawnSkillSpritePopup(Transform _target, Vector2 _offset)
        {
            QueueObjectInfo(_target, _offset,
                SkillTarget,
                string.Empty,
                SkillSprite
            );
        }

        public void SpawnStarsSpritePopup(Transform _target, Vector2 _offset)
        {
            QueueObjectInfo(_target, _offset,
                SecondaryTarget,
                string.Empty,
                StarSprite
            );
        }

        /// <summary>
        /// Immediate popup whose text is "Use" plus the value, e.g. 4 gives "Use4".
        /// </summary>
        public void SpawnUseCountInfo(Transform _target, Vector2 _offset, int _value)
        {
            InstantiateObjectInfo(_target, _offset,
                CurrencyTarget,
                "Use" + _value,
                CurrencySprite
            );
        }

        /// <summary>
        /// Reads the second equipment item, like SpawnSecondRuneHint, so at least two items are
        /// needed.
        /// </summary>
        public void SpawnSecondRuneCost(RunaAsset _runa, Transform _target)
        {
            QueueObjectInfoAlt(_target, Vector2.zero,
                RuneTarget,
                string.Empty,
                _runa.equipmentItems[1].icon_drop.GetSecondSprite()
            );
        }

        /// <summary>
        /// Callback for SpawnTutorialSupplies. It reparents with worldPositionStays false before
        /// positioning, then shows the label through ShowDisposeLabel.
        /// </summary>
        private void OnSuppliesInfoCreated(SpawnInfo _evt)
        {
            DamageInfo    info          = _evt.Preview.GetComponent<DamageInfo>();
            Transform      Holder      = _evt.Properties["\r\n"] as Transform;
            DamageInfo2    data          = _evt.Properties["Сумарное количество масок на оружие не должно быть более 4-х"] as DamageInfo2;
            Vector2         offset      = (Vector2)_evt.Properties["Hero"];

            AttachLocal(info.gameObject);

            if (Holder != null)
            {
                info.transform.position =
                    Holder.position
                    +
                    (Vector3)offset;
            }

            info.ShowDisposeLabel(data);
        }

        /// <summary>
        /// Queued star popup with the same arguments as SpawnStarsPopup.
        /// </summary>
        public void SpawnStarsLabel(Transform _target, Vector2 _offset)
        {
            QueueObjectInfo(_target, _offset,
                SecondaryTarget,
                string.Empty,
                StarSprite
            );
        }

        /// <summary>
        /// Wraps the text in a DamageInfo2 and spawns it immediately at the target's position;
        /// OnSuppliesInfoCreated handles it.
        /// </summary>
        public void SpawnTutorialSupplies(Transform _target, Vector2 _offset, string _text)
        {
            Hashtable arguments = new Hashtable();
            arguments[" otherConditionStar:"] 					= _target;
            arguments[LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{ 17,125,108,177,189,108,241,70,115,202,206,100,141,61,213,192,56,154,142,110,167,11,166,225,72,65,251,64,34,129,29,147,107,137,176,229,155,125,157,183,187,172,126,149,175,7,223,139,195,237,94,239,235,60,43,198,245,210,153,54,188,231,139,61,203,239,119,31,87,124,187,234,226,174,150,205,197,80,5,107,138,156,17,25,112,228,217,208,83,153,245,226,245,34,105,184,206,131,17,12,102,142,42,106,70,57,129,203,67,139,218,67,203,141,133,140,1,235,134,7,225,161,53,152,176,87,86,199}, true)] 		= new DamageInfo2(_text);
            arguments["idle"] 	= 	_offset;

            BehaviourManager.Instance.InstantiateGameObject(DamageInfoPrefab.gameObject, _target.position, arguments, OnSuppliesInfoCreated, (SingleAction<GameObject>)null, "Расходники туториала должны быть назначены");
        }

        /// <summary>
        /// Same call as CreateHeroBarUiRoot.
        /// </summary>
        public GUIProgressCharacterController CreateHeroBarAtUiRoot(Transform _target, Vector2 _offset, float _percentage)
        {
            return CreateProgressBarWorld(HeroProgressBarPrefab, _target, _offset, _percentage);
        }

        /// <summary>
        /// Second queued popup path. It packs the same five values as QueueObjectInfo and sends
        /// them through QueueInstantiateA to OnQueuedObjectInfoCreatedAlt. _target must be
        /// non-null.
        /// </summary>
        private void QueueObjectInfoAlt(Transform _target, Vector2 _offset, Transform tweenTarget, string text, Sprite sprite)
        {
            Hashtable arguments = new Hashtable();

            arguments["Прайс обновления карточек в магазине не должен быть равен 0"] 		        =	_target;
            arguments["Unit"] 	        =	tweenTarget;
            arguments["bwd"] 				    =	_offset;
            arguments["Mission"] 				    =	text;
            arguments["."] 				=	sprite;

            BehaviourManager.GetInstance().QueueInstantiateA(ObjectInfoPrefab.gameObject, _target.position, arguments, OnQueuedObjectInfoCreatedAlt, null, "_");
        }
    }
}
