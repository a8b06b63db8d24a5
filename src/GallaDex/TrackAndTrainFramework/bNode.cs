/*
 * Tags a node with its switch-block side type and crossing rail direction. Both fields default to
 * none, the zero value.
 */
using UnityEngine;

namespace GallaDex.TrackAndTrainFramework
{
	public class bNode : MonoBehaviour 
	{
		public SwitchBlockSwitchSideType switchBlockSwitchSideType;
		public CrossStrightRailDirection crossStrightRailDirection;

		public enum SwitchBlockSwitchSideType
		{
			none = 0,
			aloneTurn = 1,
			aloneStraight = 2,
			switchSide = 3
		}

		public enum CrossStrightRailDirection
		{
			none = 0,
			Horizontal = 1,
			Vertical = 2
		}
	}
}
