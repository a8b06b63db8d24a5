/*
 * MonoBehaviour with no members except an empty nested SwitchState enum.
 */
using UnityEngine;

namespace GallaDex.TrackAndTrainFramework
{
	public class BBRotateRailSwitch : MonoBehaviour
	{
		public enum SwitchState
		{
		}
	}
}
