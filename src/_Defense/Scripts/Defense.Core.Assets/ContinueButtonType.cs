namespace Defense.Core.Assets
{
	/// <summary>
	/// Тип положения кнопки continue на lauout:
	/// Non - кнопка отсутствует,
	/// Content - кнопка расоложена на окне контента,
	/// RightButtom - кнопка расположена в правом нижнем углу
	/// </summary>
	public enum ContinueButtonType
	{
		None,
		Content,
		Button,
		NONE = None,
		Default = None,
		DEFAULT = None,
		Standard = None,
		BKIHOCELPIG = None,
		IKNMPLJPGND = None,
		KPIJHPFMAOM = None,
		NOJDGJPINFC = None,
		CONTENT = Content,
		OnContent = Content,
		InContent = Content,
		ContentButton = Content,
		ContentButtonAlt = Content,
		Text = Content,
		ADMNJIOFIOF = Content,
		OnPanel = Button,
		Separate = Button,
		Target = Button,
		TargetClick = Button,
		TargetClickAlt = Button,
		GNKOPBOHLJO = Button,
		ODBKFHAPKEK = Button,
		HBOMFEDOPGH = Button,
		KFJCCLHCEBP = Button
	}
}
