/*
 * Tests the main menu buttons. Each test starts the Main Menu scene, sends mouse events through
 * Engine.Send or Run, and checks sprite names, colors, volume, quality level and Engine.log
 * entries.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class MenuTests {

	static string Sprite (string name) {
		return Named(name).GetComponent<SpriteRenderer>().sprite.name;
	}

	[Fact]
	public void OptionsButtonMovesTheCameraAndFadesTheMenus () {
		Game.Start("Main Menu");
		// Pressing swaps to the down sprite; only the release restores up and starts the camera
		// animation.
		Engine.Send(Named("OptionsButton"), "OnMouseDown");
		Assert.Equal("OptionsButton down", Sprite("OptionsButton"));
		Engine.Send(Named("OptionsButton"), "OnMouseUpAsButton");
		Assert.Equal("OptionsButton up", Sprite("OptionsButton"));
		Assert.Contains("Animation Main Camera CameraMenuOptions", Engine.log);
		// Distinct counts different log lines, so a fade logged twice does not change the six and
		// the ten.
		Assert.Equal(6, Engine.log.Where(l => l.EndsWith(" FadeOut")).Distinct().Count());
		Assert.Equal(10, Engine.log.Where(l => l.EndsWith(" FadeIn")).Distinct().Count());
	}

	[Fact]
	public void SoundButtonsTintOnHoverAndSetTheVolume () {
		Game.Start("Main Menu");
		// No tints red and sets volume 0, and Yes tints green and sets 1; leaving restores white
		// in both cases.
		foreach (var (name, tint, volume) in new[] { ("No", new Color(1, 0, 0, 1), 0), ("Yes", new Color(0, 1, 0, 1), 1) }) {
			SpriteRenderer sprite = Named(name).GetComponent<SpriteRenderer>();
			Run("hover " + name);
			Assert.Equal(tint, sprite.color);
			Run("leave " + name);
			Assert.Equal(new Color(1, 1, 1, 1), sprite.color);
			Run("click " + name);
			Assert.Equal(volume, AudioListener.volume);
		}
	}

	[Fact]
	public void GraphicsButtonsSwapSpritesAndSetTheQuality () {
		Game.Start("Main Menu");
		// These buttons swap sprites on hover instead of tinting; GFXHigh sets quality level 5 and
		// GFXLow sets 0.
		foreach (var (name, level) in new[] { ("GFXHigh", 5), ("GFXLow", 0) }) {
			Run("hover " + name);
			Assert.Equal(name + " down", Sprite(name));
			Run("leave " + name);
			Assert.Equal(name + " up", Sprite(name));
			Run("click " + name);
			Assert.Equal(level, QualitySettings.GetQualityLevel());
		}
	}

	[Fact]
	public void ExitButtonQuits () {
		Game.Start("Main Menu");
		Engine.Send(Named("ExitButton"), "OnMouseDown");
		Assert.Equal("ExitButton down", Sprite("ExitButton"));
		// Quit is not logged on press, only on release.
		Assert.DoesNotContain("Quit", Engine.log);
		Engine.Send(Named("ExitButton"), "OnMouseUpAsButton");
		Assert.Equal("ExitButton up", Sprite("ExitButton"));
		Assert.Contains("Quit", Engine.log);
	}
}
