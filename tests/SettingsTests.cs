/*
 * Tests the settings window and audio managers by building a scene of components with the Audio
 * helper, then calling the window's handlers, popups and engine steps and checking saved player
 * data, quality level and mixer levels. Audio must run before Level, since it hands the shared
 * mixer to MnMixer and stores the MnPlayer that the asserts read.
 */
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

public class SettingsTests : Scene
{
	AudioMixer mixer = new AudioMixer();
	MnPlayer player;

	/// <summary>
	/// Length sets clip duration through frequency: length 0.5 gives 44100 samples at 88200 Hz,
	/// which is half a second.
	/// </summary>
	void Audio(bool playerMusic, bool sceneMusic, float length = 1)
	{
		Add<MnActions>();
		player = Add<MnPlayer>(p => p.savePlayer.music = playerMusic);
		Add<MnMixer>(m => m.mixer = mixer);
		Add<MnGeneralAudio>(g => { g.musics = new[] { AudioClip.Create("Track", 44100, 2, (int)(44100 / length), true) }; g.musicSource = Source(); });
		Add<MnSceneAudio>(s => { s.music = sceneMusic; s.effects = true; });
	}

	/// <summary>
	/// The tests expect 0 for an audible channel and -80 for a muted one.
	/// </summary>
	float Level(string channel)
	{
		mixer.GetFloat(channel, out float value);
		return value;
	}

	[Fact]
	public void SettingsOpenOnSavedValuesAndSaveWhatIsPicked()
	{
		Audio(false, true);
		Add<MnFacebook>();
		SettingsWindow window = Add<SettingsWindow>(Wire);
		Assert.False(window.music.status);
		Assert.False(window.music.onObjects[0].activeSelf);
		Assert.Equal("SteeringWheel", window.control.value);

		// Toggling then calling Music flips the saved false to true and lifts the music channel to
		// 0.
		window.music.OnClick();
		window.Music();
		window.control.Set("Gyro");
		window.Control();
		window.Facebook();

		SavePlayer saved = new SavePlayer().Load();
		Assert.True(saved.music);
		Assert.Equal("Gyro", saved.control);
		Assert.Equal(0, Level("music"));
		Assert.True(player.saveProfile.fbLog);
		// A second Facebook call undoes the first.
		window.Facebook();
		Assert.False(player.saveProfile.fbLog);
	}

	[Theory]
	[InlineData(true, "Fastest", 0)]
	[InlineData(false, "Good", 3)]
	public void AQualityPickChangesOnlyWhenAccepted(bool accept, string saved, int level)
	{
		// Starting at level 3, shown as Good, lets the cancel case prove nothing changed.
		QualitySettings.SetQualityLevel(3);
		Audio(true, true);
		MnPopup popup = Add<MnPopup>(Wire);
		Add<MnQuality>();
		SettingsWindow window = Add<SettingsWindow>(Wire);

		window.quality.Set("Fastest");
		window.Quality();
		Assert.True(popup.popup.activeSelf);
		if (accept) popup.Accept(); else popup.Cancel();

		Assert.Equal(level, QualitySettings.GetQualityLevel());
		Assert.Equal(saved, player.savePlayer.quality);
		Assert.Equal(saved, window.quality.value);
	}

	[Fact]
	public void ResetGameAsksThenWipesTheSaves()
	{
		Audio(true, true);
		MnPopup popup = Add<MnPopup>(Wire);
		SettingsWindow window = Add<SettingsWindow>(Wire);
		// Saving first makes the SavePlayer entry exist, so the null check after Accept shows the
		// reset removed it.
		player.Save();

		window.ResetGame();
		Assert.Equal("All save files will be removed.", popup.infoLabel.text);
		Assert.NotNull(StPlayerPrefs.Get("SavePlayer"));
		popup.Accept();

		Assert.Null(StPlayerPrefs.Get("SavePlayer"));
		Assert.Equal(1, PlayerPrefs.GetInt("ResetGame"));
		Assert.True(Singleton<MnPlayer>.ins == null);
		Assert.Equal(1, Application.loadedLevel);
	}

	// A channel plays only where both the scene and the player allow it.
	[Theory]
	[InlineData(true, true, 0)]
	[InlineData(true, false, -80)]
	[InlineData(false, true, -80)]
	public void MusicPlaysOnlyWhereSceneAndPlayerAllowIt(bool playerMusic, bool sceneMusic, float level)
	{
		Audio(playerMusic, sceneMusic);
		Engine.Step(0.02f);

		Assert.Equal(level, Level("music"));
		Assert.Equal(0, Level("effects"));
		Assert.Equal(level == 0, Singleton<MnGeneralAudio>.ins.musicSource.source.isPlaying);
	}

	[Fact]
	public void ANewTrackPlaysWhenTheLastEnds()
	{
		Audio(true, true, 0.5f);
		AudioSource music = Singleton<MnGeneralAudio>.ins.musicSource.source;
		Engine.Step(0.02f);
		Assert.True(music.isPlaying);

		// The half-second clip ends within this step, and the next steps let the manager start
		// another track.
		Engine.Step(0.6f);
		Assert.False(music.isPlaying);
		Engine.Step(0.6f);
		Engine.Step(0.02f);
		Assert.True(music.isPlaying);
	}
}
