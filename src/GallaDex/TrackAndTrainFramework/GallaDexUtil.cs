/*
 * Holds a tile prefab reference and an emptiness flag that starts true.
 */
using UnityEngine;

namespace GallaDex.TrackAndTrainFramework
{
	public class GallaDexUtil : MonoBehaviour
	{
		public GameObject tilePrefab;
		public bool isEmty = true;
	}
}
