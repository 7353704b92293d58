/*
 * Plays or stops the attached AudioSource, if any, only when it is not already in that state.
 */
using UnityEngine;

public class AudioOnOff : MonoBehaviour {

	public void AudioOn () {
		if(audio != null){
			if(!audio.isPlaying){
				audio.Play();
			}
		}
	}
	
	public void AudioOff () {
		if(audio != null){
			if(audio.isPlaying){
				audio.Stop();
			}
		}
	}
}
