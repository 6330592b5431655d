using System;
using UnityEngine;
using Xunit;

// The field scene as the host builds it, run to the title; then a story, OK (Fire1) pressed every
// other frame. Game modes: 4 story, 5 title.
[Collection("engine")]
public class StoryTests : IDisposable
{
	readonly GameRun game = new GameRun();

	public StoryTests() { Run(0, 2000, () => GlobalMembersGamemain.G_GameMode == 5); }

	public void Dispose() { game.Dispose(); }

	static int Run(uint mode, int max, Func<bool> until = null) { return GameRun.Run(mode, max, until, mode != 0); }

	[Fact]
	public void TextFollowsTheLanguage()
	{
		globals.lang = LANG.JAPANESE;
		GlobalMembersGm_story.game_story_init(1);
		Run(4, 10, () => GlobalMembersGm_story.G_GmStory.cond != 0);	// 0: init
		Assert.False(fademan.Instance.isFadeAction);	// the story's zero-time fade has ended
		Run(4, 2000, () => GlobalMembersGm_story.G_GmStory.submode == 5);
		Assert.Equal(GlobalMembersGm_story2j.G_1POpStory[0].text, GlobalMembersGm_story.G_GmStory.msgtmp);
		// Shift_JIS single-byte characters: a half-width katakana at the end, an odd byte count
		font.fontkd_set((int)globals.lang + 1);
		gamestr.DrawG("アイｱ", 0, 36f, 40f, Color.white, 6);
		gamestr.DrawFullScrSjis("ア1イ", 0, 36f, 40f, Color.white);
		font.fontkd_set(0);
	}
}
