/*
 * MonoBehaviour in the framework namespace with no members of its own.
 */
using UnityEngine;

namespace GallaDex.TrackAndTrainFramework
{
	public class BBUIButtonMessageForUUI : MonoBehaviour
	{
	}
}
