using UnityEngine;
using Xunit;

public class SoundTests : SceneTest
{
    [Fact]
    public void PlaySoundPlaysTheMappedSourceAndStopSoundStopsIt()
    {
        var sounds = new GameObject("Sounds").AddComponent<SoundMenager>();
        sounds.fail = new GameObject("fail").AddComponent<AudioSource>();
        sounds.buttonclick = new GameObject("buttonclick").AddComponent<AudioSource>();
        Assert.Same(sounds, SoundMenager.Singlton);

        SoundMenager.Singlton.PlaySound(SoundGame.Fail);
        Assert.True(sounds.fail.isPlaying);
        Assert.False(sounds.buttonclick.isPlaying);
        SoundMenager.Singlton.StopSound(SoundGame.Fail);
        Assert.False(sounds.fail.isPlaying);
    }
}
