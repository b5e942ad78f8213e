/*
 * Maps each handler to a single fixed heal. Every method passes one float literal either to Heal
 * or to HealController, both of which are inherited. Handlers named VampireHit followed by a
 * number pass exactly that number; for example, VampireHit65 calls Heal(65f). Begine, SendEvent
 * and SendEventAlt pass 10, 475 and 1788. No state is kept, so repeated calls pass the same amount
 * each time.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
public class Weapon_action_vampire : Action, IActionScript
{
	public void Begine(string friednlyId)
	{
		Heal(10f);
	}

	public void VampireHit65(string friednlyId)
	{
		Heal(65f);
	}

	public void VampireHit199(string friednlyId)
	{
		// Ten handlers go through HealController instead of Heal: those numbered 199, 1879, 1414,
		// 1263, 654, 450, 1444, 919, 1320 and 1077.
		HealController(199f);
	}

	public void VampireHit221(string friednlyId)
	{
		Heal(221f);
	}

	public void VampireHit1217(string friednlyId)
	{
		Heal(1217f);
	}

	public void VampireHit1340(string friednlyId)
	{
		Heal(1340f);
	}

	public void VampireHit909(string friednlyId)
	{
		Heal(909f);
	}

	public void VampireHit977(string friednlyId)
	{
		Heal(977f);
	}

	public void VampireHit116(string friednlyId)
	{
		Heal(116f);
	}

	public void VampireHit1384(string friednlyId)
	{
		Heal(1384f);
	}

	public void VampireHit1989(string friednlyId)
	{
		Heal(1989f);
	}

	public void VampireHit80(string friednlyId)
	{
		Heal(80f);
	}

	public void VampireHit1323(string friednlyId)
	{
		Heal(1323f);
	}

	public void VampireHit1687(string friednlyId)
	{
		Heal(1687f);
	}

	public void VampireHit1879(string friednlyId)
	{
		HealController(1879f);
	}

	public void SendEvent(string friednlyId)
	{
		Heal(475f);
	}

	public void VampireHit1414(string friednlyId)
	{
		HealController(1414f);
	}

	public void VampireHit1263(string friednlyId)
	{
		HealController(1263f);
	}

	public void VampireHit1598(string friednlyId)
	{
		Heal(1598f);
	}

	public void VampireHit654(string friednlyId)
	{
		HealController(654f);
	}

	public void VampireHit1270(string friednlyId)
	{
		Heal(1270f);
	}

	public void VampireHit1181(string friednlyId)
	{
		Heal(1181f);
	}

	public void VampireHit544(string friednlyId)
	{
		Heal(544f);
	}

	public void VampireHit450(string friednlyId)
	{
		HealController(450f);
	}

	public void VampireHit1444(string friednlyId)
	{
		HealController(1444f);
	}

	public void VampireHit919(string friednlyId)
	{
		HealController(919f);
	}

	public void SendEventAlt(string friednlyId)
	{
		Heal(1788f);
	}

	public void VampireHit1320(string friednlyId)
	{
		HealController(1320f);
	}

	public void VampireHit1077(string friednlyId)
	{
		HealController(1077f);
	}

	public void VampireHit536(string friednlyId)
	{
		Heal(536f);
	}
}
}
