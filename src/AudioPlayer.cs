/*
 * Plays sound effects on one shared SfxSource by assigning a clip and calling Play, so each call
 * restarts the source with the new clip. ZoneIndex picks the per-zone intro, voice, number and
 * zone clips, ClipIndex picks the tap, swipe and feedback clips, and some clips come from
 * StartupController statics. The volume setters apply a slider value to a source and store it in
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioPlayer : MonoBehaviour {
    [System.NonSerialized]
    public int ZoneIndex;
    [System.NonSerialized]
    public int ClipIndex;
    public AudioClip[] TapClips;
    public AudioClip[] SwipeClips;
    public AudioClip[] FeedbackClips;
    public AudioClip[] Zone0Clips;
    public AudioClip[] Zone1Clips;
    public AudioClip[] Zone2Clips;

    public AudioSource SfxSource;
    public AudioSource MusicSource;

    public Slider SfxVolumeSlider;
    public Slider MusicVolumeSlider;

    public AudioClip[] NumberClips;
    public AudioClip[] VoiceClips;
    public AudioClip[] IntroClips;

    public void PlayIntro() {
        SfxSource.clip = IntroClips[ZoneIndex];
        SfxSource.Play();
    }
    /// <summary>
    /// Clamps a 1-based number to 1..5, then offsets it by five clips per zone. For example, 7 in
    /// zone 2 becomes 6, clamps to 4, and plays index 4 + 2*5 = 14.
    /// </summary>
    public void PlayNumberClip(int number) {
        number--;
        if (number < 0)
            number = 0;
        if (number > 4)
            number = 4;
        number += ZoneIndex * 5;

        SfxSource.clip = NumberClips[number];
        SfxSource.Play();
    }

    public void PlayVoiceClip() {
        SfxSource.clip = VoiceClips[ZoneIndex];
        SfxSource.Play();
    }

    public void PlayTapClip() {
        SfxSource.clip = TapClips[ClipIndex];
        SfxSource.Play();
    }

    public void PlaySwipeClip() {
        SfxSource.clip = SwipeClips[ClipIndex];
        SfxSource.Play();
    }

    public void PlayFeedbackClip() {
        SfxSource.clip = FeedbackClips[ClipIndex];
        SfxSource.Play();
    }

    public void PlayBonusClip() {
        SfxSource.clip = StartupController.ButtonSounds[3];
        SfxSource.Play();
    }

    /// <summary>
    /// The values -1 and -2 pick StartupController clips. A ZoneIndex outside 0..2 assigns no clip,
    /// so the previous clip plays again.
    /// </summary>
    public void PlayZoneClip(int index) {
        if (index == -1) {
            SfxSource.clip = StartupController.IntroClip;
        } else if (index == -2) {
            SfxSource.clip = StartupController.ClickClip;
        } else {
            if (ZoneIndex == 0) {
                SfxSource.clip = Zone0Clips[index];
            }

            if (ZoneIndex == 1) {
                SfxSource.clip = Zone1Clips[index];
            }

            if (ZoneIndex == 2) {
                SfxSource.clip = Zone2Clips[index];
            }
        }

        SfxSource.Play();
    }

    public void setSndVol(float val) {
        SfxSource.volume = val;
        PlayerPrefs.SetFloat(LiteralText.bkh("OW5kVm9s"), val);
    }

    public void setMusVol(float val) {
        MusicSource.volume = val;
        PlayerPrefs.SetFloat(LiteralText.bki(""), val);
    }

    void Start () {
        // A missing key defaults to 1, which is full volume.
        SfxVolumeSlider.value = PlayerPrefs.GetFloat(LiteralText.bkj(""), 1f);
        MusicVolumeSlider.value = PlayerPrefs.GetFloat(LiteralText.bkj(""), 1f);
    }

    void Update () {
    
    }
}
