using UnityEngine;

/// <summary>
/// Plays the background music, looping, on its own AudioSource while GameData.BgmSwitch is on.
/// </summary>
public class SoundMgr
{
    private AudioSource _bgmSource;

    public SoundMgr()
    {
        var go = new GameObject("SoundMgr");
        _bgmSource = go.AddComponent<AudioSource>();
        _bgmSource.loop = true;
    }

    public bool IsBgmPlaying
    {
        get { return _bgmSource.isPlaying; }
    }

    public void PlayBgm(string clipName)
    {
        _bgmSource.clip = Resources.Load<AudioClip>(clipName);
        SwitchBgm(GameData.BgmSwitch);
    }

    public void SwitchBgm(bool on)
    {
        if (on && _bgmSource.clip != null)
        {
            _bgmSource.Play();
        }
        else
        {
            _bgmSource.Stop();
        }
    }
}
