using System;
using UnityEngine;
using Xunit;

// The field scene as the host builds it, run to the title; then a story, OK (Fire1) pressed every
// other frame. Game modes: 4 story, 5 title, 6 stage play, 11 staff roll.
[Collection("engine")]
public class StoryTests : IDisposable
{
	readonly GameRun game = new GameRun();

	public StoryTests() { Run(0, 2000, () => GlobalMembersGamemain.G_GameMode == 5); }

	public void Dispose() { game.Dispose(); }

	static int Run(uint mode, int max, Func<bool> until = null) { return GameRun.Run(mode, max, until, mode != 0); }

	[Fact]
	public void OpeningReachesStagePlayAfterItsPages()
	{
		GlobalMembersGm_story.game_story_init(1);
		Run(4, 20000);
		Assert.Equal(6u, GlobalMembersGamemain.G_GameMode);
		Assert.Equal(GlobalMembersGm_story2e.G_1POpStory.Length - 1, GlobalMembersGm_story.G_GmStory.page);
	}

	// ED1 after the first loop: the hell-mode notice, then the staff roll, whose last page (type 14)
	// ends on OK before its 900-frame wait, then stage 0 of the next loop.
	[Fact]
	public void EndingReachesStaffRollAndStaffRollReachesStagePlay()
	{
		GlobalMembersGm_stgplay.game_stginfo_clear();	// as stage play left it
		GlobalMembersGamemain.G_GameInfo.loop = 1;
		GlobalMembersGm_story.game_story_init(3);
		Run(4, 20000);
		Assert.Equal(11u, GlobalMembersGamemain.G_GameMode);
		Assert.NotEqual(0, GlobalMembersGamemain.game_get_hellmode());
		int last = GlobalMembersGm_stuff2e.G_StuffList.Length - 1;
		Run(11, 20000, () => GlobalMembersGm_stuff.G_GmStuff.page == last && GlobalMembersGm_stuff.G_GmStuff.submode == 5);
		Assert.True(Run(11, 900) < 60);
		Assert.Equal(6u, GlobalMembersGamemain.G_GameMode);
		Assert.Equal(0, GlobalMembersGamemain.G_GameInfo.stage);
	}

	[Fact]
	public void TextFollowsTheLanguage()
	{
		globals.lang = LANG.JAPANESE;
		GlobalMembersGm_story.game_story_init(1);
		Run(4, 2000, () => GlobalMembersGm_story.G_GmStory.submode == 5);
		Assert.Equal(GlobalMembersGm_story2j.G_1POpStory[0].text, GlobalMembersGm_story.G_GmStory.msgtmp);
	}
}
