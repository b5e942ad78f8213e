using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Collections;
using Defense.Core.Assets;
using Defense.LevelGame;
using Defense.LevelUp;

namespace Defense.GUI{
/// <summary>
/// class GUI кнопки 
/// </summary>
	public class GUISkillButton : MonoBehaviour {
		/// <summary>
		/// Вывод в консоль отладочной информации
		/// </summary>
		public bool DebugLogEnabled;
		/// <summary>
		/// Иконка скилла
		/// </summary>
		public Image SkillIcon;
		/// <summary>
		/// Панель недоступности
		/// </summary>
		public GameObject CooldownOverlay;
		/// <summary>
		///  HUD - элемент прицеливания
		/// </summary>
		public GameObject AimIndicator;
		/// <summary>
		/// Панель заблокированного скилла
		/// </summary>
		public GameObject LockedOverlay;
		/// <summary>
		/// Изображение заполнения перезарядки
		/// </summary>
		public Image CooldownFill;
		/// <summary>
		/// UIButton - используется для срабатывания кнопки на нажатие
		/// </summary>
		public Button UseButton;
		
		/// <summary>
		/// Слот кнопки 
		/// </summary>
		#region Members
		public SkillSlot SkillSlot;
		/// <summary>
		/// Текст уровня скилла
		/// </summary>
		public Text GradeText;
		/// <summary>
		/// Параметры скилла - перезарядка, мана итд
		/// </summary>
		private SkillAsset _skillAsset;
		/// <summary>
		/// Есть ли перезарядка
		/// </summary>
		private bool cooldownFlag;
		/// <summary>
		/// Set by EffectUpdateLifeTime; while this or the next flag is true, Update keeps the
		/// button non-interactable.
		/// </summary>
		private bool skillConditionStart;
		private bool otherConditionStar;
		/// <summary>
		/// Текущая мана
		/// </summary>
		private float currentMana;
		/// <summary>
		/// Скилл заблокирован
		/// </summary>
		private bool disabled;
		/// <summary>
		/// Кнопка ожидает выбора точки применения
		/// </summary>
		private bool _pinned;
		/// <summary>
		/// Событие нажатия кнопки скилла
		/// </summary>
		public static Telravo.OneArgEvent<GUISkillButton> SkillUsed = new Telravo.OneArgEvent<GUISkillButton>();
		
		#endregion
		#region Core Logic
		//Используется для инициализации класса
		public void Start()
		{
			//проверка доступности для слота
			disabled = !Telravo.Singleton<LevelUpManager>.Instance2.Catalog.IsAvailableForSlot(SkillSlot);
			//отключена панель недоступности
			CooldownOverlay.SetActive(false);
			//отключен Cooldown
			CooldownFill.enabled = false;
			//Отключен таргет
			AimIndicator.SetActive(false);
			//панель блокировки
			LockedOverlay.SetActive(disabled);

			// A locked slot never subscribes, so it ignores mana changes, hero conditions and
			// presses of other skill buttons.
			if(disabled){
				//Если cкилл заблокирован
				UseButton.interactable = false; 
				//Отключить иконку скилла
				SkillIcon.enabled = false;
				//Отключить уровень скилла
				GradeText.gameObject.SetActive(false);
				
			} else {
				//Регистрирование получения маны 
				HeroMechanic.ManaChanged.AddListener(UpdateManaState);
				//Регистрирование смены состояния
				HeroController.OnConditionChanged.AddListener(EffectUpdateLifeTime);
				//регистрирование нажатия кнопок скиллов
				SkillUsed.AddListener(OnSkillActivate);
			}
		}
		/// <summary>
		/// Обновить иконку и уровень скилла
		/// </summary>
		internal void RefreshSkillNextGrade()
		{
			// _skillAsset stays null until this runs; Update and UseSkill both read it.
			_skillAsset = Telravo.Singleton<LevelController>.Instance2.GetSkillForSlot(SkillSlot);
			SkillIcon.sprite = _skillAsset.icon160.Value;
			SkillIcon.SetNativeSize();
			// Grades are shown 1-based, so a slot grade of 0 displays "1".
			int grade = Telravo.Singleton<LevelController>.Instance2.GetSkillGradeBySlot(SkillSlot) + 1;
			GradeText.text = grade.ToString();
		}
		//Завершить перезарядку
		public void RestCooldown(){
			//Остановить обработчик "CompleteCooldown"
			StopCoroutine("CompleteCooldown");
			//Остановить обработчик "CooldownUpdate"
			StopCoroutine("CooldownUpdate");
			//Обнуление кулдауна
			cooldownFlag = false;
			//Отключить кулдаун
			CooldownFill.enabled = false;
		}
		
		/// <summary>
		/// При нажатии кнопки скилла
		/// </summary>
		/// <param name="useSkillButton">Use skill button.</param>
		void OnSkillActivate(GUISkillButton useSkillButton){
			//Если нажата другая кнопка
			if(useSkillButton != this){
				//Отключить таргет
				AimIndicator.SetActive(false);
				//Отписка от слушания события которое вызывается при касании (прицеливание)
				LevelTouchController.TouchBegan -= SelectSkillTarget;
			}
		}
		
		/// <summary>
		/// Использование скилла: списание маны и запуск перезарядки
		/// </summary>
		private void UseSkill()
		{
			//Отписка от прицеливания
			LevelTouchController.TouchBegan -= SelectSkillTarget;
			//Скрытое выделение таргета
			AimIndicator.SetActive(false);
			//Проверка цен на действие
			int manaCost = CombatFormulas.GetManaCost(_skillAsset, null, SkillSlot);
			// Mana is checked only after aiming has been cleared, so an unaffordable cast still
			// ends aiming but grants nothing.
			if (manaCost > currentMana)
			{
				//Если нет - просто отправялем назад 
				return;
			}
			//Выпуск выбранного скилла
			LevelController.OnSkillGranted.Invoke(SkillSlot);
			
			//Включение кулдауна
			cooldownFlag = true;
			//Включение заполнения перезарядки
			CooldownFill.enabled = true;
			// The fill starts full and CooldownUpdate drains it to zero.
			CooldownFill.fillAmount = 1f;
			//Получение времени перезарядки скилла
			float coolDown = CombatFormulas.GetSkillCooldown(SkillSlot, _skillAsset);

			//Запуск кулдауна
			StartCoroutine("CooldownUpdate", coolDown);
			//Запуск завершения кулдауна
			StartCoroutine("CompleteCooldown", coolDown);
			
		}
		
		/// <summary>
		/// Cooldowns the update.
		/// </summary>
		/// <param name="time">Time.</param>
		IEnumerator CooldownUpdate(float time){
			float startingTime = time;
			while(time > 0){
				time -= Time.deltaTime;
				// With a 4 s cooldown, after 1 s the fill is 3/4 = 0.75.
				CooldownFill.fillAmount = time/(startingTime);
				yield return null;
			}
		}
		/// <summary>
		/// При касании поля в режиме прицеливания
		/// </summary>
		/// <param name="target">Target.</param>
		private void SelectSkillTarget(Vector2 target)
		{
			// The tap uses up the aim, so the next button press starts a new aim instead of
			// cancelling one.
			_pinned = false;
			//Конвертация координат касания в координаты мира
			Vector2 worldPoint = Camera.main.ScreenToWorldPoint(target);
			//Закрепление точки действия скилла
			Telravo.Singleton<LevelController>.Instance2.SetSpawnPosition(worldPoint);
			//Использование скилла
			UseSkill();
		}
		/// <summary>
		/// При нажатии кнопки скилла
		/// </summary>
		public void UseSkillButton(){
			// если target выбран
			if (_pinned)
			{
				//Отжатие таргета
				LevelTouchController.TouchBegan -= SelectSkillTarget;
				_pinned = false;
				//Скрытое выделение таргета
				AimIndicator.SetActive(false);
				// Returns before SkillUsed is raised, so cancelling does not notify the other
				// buttons.
				return;
			}
			//Проверка есть ли выделение таргета для активации
			if (_skillAsset.target)
			{
				//Активирование таргета
				LevelTouchController.TouchBegan += SelectSkillTarget;
				// SkillUsed below makes every other button drop its own aim, so only one button
				// aims at a time.
				_pinned = true;
				//Включение выделения таргета
				AimIndicator.SetActive(true);
			}
			else
			{
				//Если нет, то активирования действия скилла
				UseSkill();
			}
			//Оповещение кнопок Скилла
			SkillUsed.Invoke(this);
		}
		/// <summary>
		/// Completes the cooldown.
		/// </summary>
		/// <returns>The cooldown.</returns>
		/// <param name="time">Time.</param>
		IEnumerator CompleteCooldown(float time){
			// The cooldown flag is cleared here, not in CooldownUpdate; both coroutines get the
			// same time.
			yield return new WaitForSeconds(time);
			cooldownFlag = false;
			CooldownFill.enabled = false;
		}
		/// <summary>
		/// Обновление доступности кнопки
		/// </summary>
		public void Update(){
			if(_skillAsset == null && disabled)
				return;
			int manaCost = CombatFormulas.GetManaCost(_skillAsset, null, SkillSlot);
			
			if (DebugLogEnabled){
				Debug.Log("manacost:" + manaCost + " mana:" + currentMana + " cooldownFlag:" + cooldownFlag + " skillConditionStart:" + skillConditionStart + " otherConditionStar:" + otherConditionStar);
			}
			//Важно, можно ли использовать скилл
			UseButton.interactable = manaCost <= currentMana && !cooldownFlag && !skillConditionStart && !otherConditionStar;
			//Активировать панель при недоступности
			CooldownOverlay.SetActive((cooldownFlag || manaCost > currentMana) && !disabled);
			
			// The icon is greyed exactly while the unavailable overlay is shown.
			SkillIcon.color = CooldownOverlay.activeSelf ? Color.grey : Color.white;
		}

		/// <summary>
		/// Обновить состояние маны
		/// </summary>
		/// <param name="mana">Mana.</param>
		private void UpdateManaState(float mana)
		{
			// Stays 0 until the first ManaChanged event, so any skill that costs mana reads as
			// unaffordable until then.
			currentMana = mana;
		}
		/// <summary>
		/// При уничтожении объекта GUI
		/// </summary>
		private void OnDestroy()
		{
			HeroMechanic.ManaChanged.RemoveListener(UpdateManaState);			
			HeroController.OnConditionChanged.RemoveListener(EffectUpdateLifeTime);
			SkillUsed.RemoveListener(OnSkillActivate);
			// Also removes the aiming handler if the object is destroyed mid-aim, since the static
			// event would otherwise keep calling this destroyed button.
			LevelTouchController.TouchBegan -= SelectSkillTarget;
		}
		/// <summary>
		/// Обновить заполнение перезарядки
		/// </summary>
		/// <param name="delta">Delta.</param>
		private void UpdateIconState(float delta) 
		{
			// Lerp clamps delta to 0..1; delta 0.25 gives a fill of 0.75.
			CooldownFill.fillAmount = Mathf.Lerp(1f, 0f, delta);
		}
		/// <summary>
		/// Обновить флаги состояний героя
		/// </summary>
		/// <param name="state">State.</param>
		/// <param name="isActive">If set to <c>true</c> is active.</param>
		private void EffectUpdateLifeTime(ConditionBase state, bool isActive) {
			
			// Exact type comparison, so a class derived from these states does not set either
			// flag.
			if(state.GetType() == typeof(TutorialStepRules2))
				skillConditionStart = isActive;
			
			if(state.GetType() == typeof(StunKnockBackState) || state.GetType() == typeof(LevelConditionRules2))
				otherConditionStar = isActive; 
			
		}
		
		#endregion
	}
}
