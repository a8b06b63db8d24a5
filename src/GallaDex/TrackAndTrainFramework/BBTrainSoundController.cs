/*
 * Plays train audio through two sources: Start spawns a background-sound object from Resources and
 * keeps its AudioSource, and takes this object's own AudioSource for one-shot horn, stopping and
 * door clips.
 */
using UnityEngine;

namespace GallaDex.TrackAndTrainFramework
{
	public class BBTrainSoundController : MonoBehaviour
	{
		public AudioSource _audioBackground;
		public AudioSource _audioExtraSound;
		public AudioClip hornClip;
		public AudioClip goingClip;
		public AudioClip stoppingClip;
		public AudioClip doorsClip;
		
		// Use this for initialization
		void Start () 
		{
			GameObject backgroundSoundGO = 
				GameObject.Instantiate(Resources.Load("trainBackgroundSound")) as GameObject;
			
			_audioBackground = backgroundSoundGO.GetComponent<AudioSource>();
			
			// Both sources are null until Start runs; the play methods assume this object carries
			// an AudioSource.
			_audioExtraSound = GetComponent<AudioSource>();
		}
		
		public void setBackgroundSound(bool wantPlay)
		{
			if (_audioBackground == null)return;
			if (wantPlay)
			{
				// Play restarts the background clip from the beginning on every call with true.
				_audioBackground.Play();
				_audioBackground.UnPause();
			}else{
				_audioBackground.Stop();
			}
		}
		
		public void playHorn()
		{
			_audioExtraSound.PlayOneShot(hornClip);
		}
		
		public void playStopping()
		{
			_audioExtraSound.PlayOneShot(stoppingClip);
		}
		
		public void playDoors()
		{
			_audioExtraSound.PlayOneShot(doorsClip);
		}

	}
}
