using Landfall.TABS;
using UnityEngine;

namespace ModLoader_Steam
{
	public class BlinkDagger : AttackEffect
	{
		// The weapon is a child of the unit holding it: that unit blinks onto the target.
		public override void DoEffect(GameObject target)
		{
			base.transform.parent.position = target.transform.position;
		}
	}
}
