/*
 * Plays background music and one-shot sound effects through one scene-wide instance. Awake records
 * the instance and the AudioSource on the same object, and Start pauses that source. ChangeBGM
 * stores a loaded clip in the shared clip field, and PlayAudioClip plays it, pausing straight away
 * when the music setting is 0. The pause and unpause methods act on that same source.
 */
using UnityEngine;
using jaltavex.AssetBundlePacker;

/// <summary>
/// Music manager.
/// </summary>
public class MusicController : MonoBehaviour
{
    public static MusicController instance;
    public enum MusicEffectType { Sound_ClickButton = 20001, Sound_UpStarSuccess = 20004 }
    private AudioSource audioSource;
    private AudioClip clip;
    const string bgm1 = "assets/resources/mypoolmanager/dynamic/audioclip/bgm1.mp3";
    const string bgm2 = "assets/resources/mypoolmanager/dynamic/audioclip/bgm2.mp3";
    const string bgm3 = "assets/resources/mypoolmanager/dynamic/audioclip/bgm3.mp3";
    /// <summary>
    /// Only IDs 10001 to 10003 load a clip; any other ID, including the default 1, replays whatever
    /// clip was stored last.
    /// </summary>
    public void ChangeBGM(int musicID = 1)
    {
        ResourcesManager.LoadPattern = new AssetBundleLoadPattern();
        if (musicID == 10001)
        {
            clip = ResourcesManager.Load<AudioClip>(MyData.fileNamePath["bgm1"]);
        }
        else if (musicID == 10002)
        {
            clip = ResourcesManager.Load<AudioClip>(MyData.fileNamePath["bgm2"]);
        }
        else if (musicID == 10003)
        {
            clip = ResourcesManager.Load<AudioClip>(MyData.fileNamePath["bgm3"]);
        }
        PlayAudioClip();
    }
    /// <summary>
    /// 播放音效
    /// </summary>
    /// <param name="musicID"></param>
    public void PlayPointMusic(int musicID = 1)
    {
        if (MySetting.S_MusicEffect == 0)
            return;
        if (MyDictionary.dicMusic.ContainsKey(musicID))
        {
            string name = MyDictionary.dicMusic[musicID].ToLower();
            // The lookup key is lower-cased, so the path table needs lowercase keys for effect
            // names.
            AudioClip effectClip = ResourcesManager.Load<AudioClip>(MyData.fileNamePath[name.ToLower()]);
            AudioSource.PlayClipAtPoint(effectClip, new Vector3(0, 0, 0));
        }
        else
        {
            MyDLog.Log("音效不存在，请检查代码");
        }

    }

    private void PlayAudioClip()
    {
        audioSource.clip = clip;
        audioSource.Play();
        // Playing before pausing leaves the clip loaded when the music setting is off, so
        // BGMUnPause can resume it later.
        if (MySetting.S_BGM == 0)
        {
            BGMPause();
        }
    }

    public void BGMPause()
    {
        audioSource.Pause();
    }

    public void BGMUnPause()
    {
        audioSource.UnPause();
    }


    void Awake()
    {
        instance = this;
        audioSource = GetComponent<AudioSource>();
    }

    void Start()
    {
        audioSource.Pause();
    }

}
