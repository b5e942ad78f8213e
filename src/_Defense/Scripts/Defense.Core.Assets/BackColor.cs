/*
 * Accent is 1, Alternate is 2, and each other name aliases one of those two.
 */
namespace Defense.Core.Assets
{
	/// <summary>
	/// Цвет панели: 0 - DefaultBackColor, Accent - AccentColor, Alternate - AltBackColor
	/// </summary>
	public enum BackColor
	{
		/// <summary>
		/// No name holds 0, so default(BackColor) matches none of them.
		/// </summary>
		Accent = 1,
		Alternate,
		Highlight = Accent,
		PROFILE = Accent,
		Dark = Accent,
		Shadow = Accent,
		FBKAMDHOPAP = Accent,
		JAJDAPPBHOO = Accent,
		Alternative = Alternate,
		PLANET = Alternate,
		Transparent = Alternate,
		Clear = Alternate,
		Shaded = Alternate,
		Dimmed = Alternate,
		KGLIGNFGOLJ = Alternate,
		JHNCGPEMKGP = Alternate,
		LJFCBNNGPLE = Alternate,
		NPNBIAPEEIA = Alternate,
		FPNLNJNAIFM = Alternate
	}
}
