#pragma warning disable 1591,0108
using System;
using Telravo;
using UnityEngine;
using Telravo.Serialized;
#pragma warning restore 1591,0108
 
namespace Defense.Core.Assets
{
	/// <inheritdoc />
	/// <summary>
	/// Контент окна обучения
	/// </summary>
	[System.Serializable]
	public class ContentAsset : TriggerAsset
	{
		/// <summary>
		/// Close Button on window
		/// </summary>
		[Tooltip("Enable Close Btn")]
		public bool enableCloseBtn;
		/// <summary>
		/// Fire callback on back button of android
		/// </summary>
		[Tooltip("Enable Callback OnBackButton")][FieldLabel("Выполняет колбек ассета при нажатии на кнопку \"назад\"")]
		public bool enableCallbackOnBackButton;
		/// <summary>
		/// Image
		/// </summary>
		[Tooltip("Image")]
		public SpriteAsset image;
		/// <summary>
		/// Text
		/// </summary>
		[Tooltip("Text")]
		public StringLocalizationAsset text_tag;
		/// <summary>
		/// Пресет окна
		/// </summary>
		[Tooltip("Preset")]
		public ContentPreset preset;
		/// <summary>
		/// Anchor контента
		/// </summary>
		[Tooltip("Anchor")]
		public Anchor anchor = Anchor.Center;
		/// <summary>
		/// Позиция контента в координатах относительно выбранного anchor
		/// </summary>
		[Tooltip("Offset")][FieldLabel("Локальное смещение контента относильно акора")]
		public Vector2 offset;
		/// <summary>
		/// Если включено будет отображаться стрелка, указывающая на какой либо управляемый объект 
		/// </summary>
		[Tooltip("Use Arrow")]
		public bool useArrow;
		/// <summary>
		/// Точка старта стрелки
		/// </summary>
		[Tooltip("Arrow Anchor")]
		public Anchor arrowAnchor;
		/// <summary>
		/// Сдвиг старта стрелки относительно точки старта
		/// </summary>
		[Tooltip("Arrow Offset")]
		public Vector2 arrowOffset;
		/// <summary>
		/// True если обучение в режиме ожидания события, false если обучение окно в режиме контроля на конкретным игровым объектом
		/// </summary>
		[Tooltip("Trigger")]
		public bool trigger;

		/// <summary>
		/// Type of down arrow - black / green
		/// </summary>
		[Tooltip("Arrow type")]
		public ArrowType arrowType;
		
		/// <summary>
		/// Show avatar
		/// </summary>
		[Tooltip("Avatar")][FieldLabel("Показать аватара")]
		public bool useAvatar;
		
		/// <summary>
		/// Type of used avatar
		/// </summary>
		[Tooltip("Avatar")]
		public AvatarType avatar;
		
		/// <summary>
		/// Если заполнено поле быстрая подсказка содержит контекстную кнопку continue
		/// </summary>
		[Tooltip("Continue Button Type")][FieldLabel("Тип положения кнопки continue на lauout:\r\nNon - кнопка отсутствует\r\nContent - кнопка расоложена на окне контента\r\nRightButtom - кнопка расположена в правом нижнем углу")]
		public ContinueButtonType continueButtonType;
		
		/// <summary>
		/// Имя переопределенной кнопки. Кнопка должна быть помечена тегом "OverrideBtn"
		/// </summary>
		[Tooltip("OverrideBtnName")][FieldLabel("Имя кнопки перегрузки. Кнопка должна быть помечена тегом OverrideBtn")]
		public string overrideBtnName;
		/// <summary>
		/// Shows the area of the overridden button, so its position and size can be checked while
		/// setting up the window.
		/// </summary>
		[Tooltip("DebugOverrideBtn")]
		[FieldLabel("Показывать зону перегружаемой кнопки")]
		public bool debugOverrideBtn;
		/// <summary>
		/// Размер переопределенной кнопки в случае если размер не задан
		/// </summary>
		[Tooltip("Overide btn size")][FieldLabel("Размер перегружаемой кнопки в случае если размер не задан")]
		public int overrideBtnSize = 50;
		/// <summary>
		/// Переопределяем размер кнопки в случае когда задано имя кнопки
		/// </summary>
		[Tooltip("Enable Override btn Size")]
		[FieldLabel("Включает перегрузку размера кнопки для override когда есть имя перегружаемой кнопки")]
		public bool enableOverrideBtnSize;

		/// <summary>
		/// Цвет панели
		/// </summary>
		[Tooltip("BackgroundColor")]
		public BackColor backColor;
		
		
		/// <summary>
		/// Выполняем внутреннюю логику обработки кнопки override
		/// </summary>
		[Tooltip("Override Callback")][FieldLabel("Если true, выполнение перегружаемой кнопки будет выключено и управление кликом передано в колбек контроллера")]
		public bool overrideCallback;


		/// <summary>
		/// Во время работы ассета выполнение игрового цикла свичится на обучение
		/// </summary>
		[Tooltip("Disable Pause")]
		public bool disablePause;
		
		/// <summary>
		/// Время через которое окно будет закрыто автоматически
		/// </summary>
		[Tooltip("Life Time")][FieldLabel("Время через которое окно будет закрыто автоматически. Если >= 0 - окно не будет закрыто")]
		public float lifeTime;
		
		
		/// <inheritdoc/>
		public virtual string GetContentText01()
		{
			// Each text getter and rule check in this class returns null here. A subclass
			// overrides only the ones it needs, so callers must accept null as the normal result
			// from an asset that supplies nothing.
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule03()
		{
			// The base rule check gives null for every asset. What a non-null string means is
			// decided only by the override that returns it.
			return null;
		}

		/// <inheritdoc/>
		public virtual string GetContentText03()
		{
			// This has the same null default as GetContentText01. Overriding one getter leaves the
			// others returning null.
			return null;
		}

		/// <inheritdoc/>
		public virtual string GetContentText04()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule30()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule01()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule51()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule07()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule27()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string GetContentText10()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule34()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule20()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule13()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule19()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string GetContentText15()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule32()
		{
			return null;
		}
		
		/// <inheritdoc/>
		public virtual string ValidateTriggerRule05()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string GetContentText18()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule08()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string GetContentText20()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule44()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule10()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule16()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string GetContentText24()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string GetContentText25()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule22()
		{
			return null;
		}

		/// <inheritdoc/>
		public virtual string ValidateTriggerRule06()
		{
			return null;
		}
	}
}
