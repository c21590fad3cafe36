/*
 * Drives the game end to end through the Tests.Play helpers and the stub engine's Host. Each test
 * sets up a starting state with FreshDisk or OnFirstLevel, feeds scripted clicks, presses and
 * waits to Run, and then checks three things: the returned output text, the lines from Show, or
 * components found by name. Scene loads are checked as "scene NAME" entries in that output, and
 * links as "open URL" lines written by Application.OpenURL. Saved progress is read back through
 * PlayerManager.Instance.GetPlayerDataFromDisk.
 */
using System;
using Assets.Scripts.Common;
using Assets.Scripts.Data;
using Assets.Scripts.Game;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Tests.Play;

namespace Tests
{
    /// <summary>One test for each thing the game offers, through the example's scenes.</summary>
    public class Jobs
    {
        [Fact]
        public void Start_launches_the_active_level_or_level_select_when_all_are_done()
        {
            // Start is expected to open Levels[1] when FreshDisk gets only Levels[0], and
            // LevelSelect when it gets every level. The 0.1 s wait is needed because
            // SceneManager.LoadScene only takes effect at the start of the next frame.
            FreshDisk(Levels[0]);
            Assert.Contains("scene " + Levels[1], Start() + Run("wait 0.1"));

            FreshDisk(Levels.ToArray());
            Assert.Contains("scene LevelSelect", Start() + Run("wait 0.1"));
        }

        [Fact]
        public void Level_buttons_show_each_state_and_open_only_unlocked_levels()
        {
            FreshDisk(Levels[0]);
            Start();
            // The 3.1 s wait matches the test below, where the LevelTransitioner is still shown at
            // 0.2 s and gone by 3.1 s.
            Run("wait 3.1", "click Options", "click Levels");
            // The lines follow Host.Describe, which leaves out white colours. Level 1 is filled
            // with a black number, level 2 is empty with a white number, and level 3 is empty with
            // a Lock child.
            Assert.Equal(new[]
            {
                "Canvas/LevelsScreen/Grid/LevelButton(Clone): sprite filled",
                "Canvas/LevelsScreen/Grid/LevelButton(Clone)/Number: text \"1\", colour (0, 0, 0, 1)",
                "Canvas/LevelsScreen/Grid/LevelButton(Clone): sprite empty",
                "Canvas/LevelsScreen/Grid/LevelButton(Clone)/Number: text \"2\"",
                "Canvas/LevelsScreen/Grid/LevelButton(Clone): sprite empty",
                "Canvas/LevelsScreen/Grid/LevelButton(Clone)/Lock",
            }, Array.FindAll(Show(), line => line.Contains("LevelButton")));

            // Clicking the third button, the one shown with a Lock, must produce no scene line,
            // while the first button loads Levels[0].
            Assert.DoesNotContain("scene", Run("click LevelButton(Clone) 3", "wait 0.1"));
            Assert.Contains("scene " + Levels[0], Run("click LevelButton(Clone) 1", "wait 0.1"));
        }

        [Fact]
        public void Transitions_load_the_level_under_cover_and_hold_the_back_button_while_shown()
        {
            FreshDisk();
            // At 0.2 s the cover is fully opaque while the level text is still mid-fade and the
            // transitioner holds the back button. 2.9 s later it is inactive and no receiver is
            // left.
            Assert.Contains("scene " + Levels[0], Start() + Run("wait 0.2"));
            Assert.Equal(1, Find<CanvasGroup>("LevelTransitioner").alpha);
            Assert.InRange(Find<CanvasGroup>("LevelText").alpha, 0.1f, 0.9f);
            Assert.Equal("#1", Find<Text>("LevelText").text);
            Assert.Equal("LevelTransitioner", BackButtonReceiver.ActiveReceiver.name);
            Run("wait 2.9");
            Assert.False(Active("LevelTransitioner"));
            Assert.Null(BackButtonReceiver.ActiveReceiver);

            // The press and release win the level, so Next is on the result panel. 0.3 s after the
            // click the cover is partly faded in over the still-active old scene, and another 0.3
            // s brings in Levels[1].
            Run("press 10 10", "release", "click Next", "wait 0.3");
            Assert.InRange(Find<CanvasGroup>("LevelTransitioner").alpha, 0.5f, 0.99f);
            Assert.Equal(Levels[0].ToString(), SceneManager.GetActiveScene().name);
            Assert.Contains("scene " + Levels[1], Run("wait 0.3"));
            Assert.Equal("#2", Find<Text>("LevelText").text);
            Run("wait 2.5");
            Assert.False(Active("LevelTransitioner"));
        }

        [Fact]
        public void Nav_bar_fades_out_while_playing_and_opens_options_only_while_shown()
        {
            OnFirstLevel();
            Assert.Equal("#1", Find<Text>("LevelIndex").text);
            // Options is clicked while the press is still held, so it must not open, and the level
            // index fades out within 0.4 s.
            Run("press 10 10", "click Options", "wait 0.4");
            Assert.False(Active("OptionsScreen"));
            Assert.False(Active("LevelIndex"));

            // After release and 0.4 s, the Content group is back at full alpha and Options opens.
            Run("release", "wait 0.4", "click Options");
            Assert.Equal(1, Find<CanvasGroup>("Content").alpha);
            Assert.True(Active("OptionsScreen"));
        }

        [Fact]
        public void Retry_button_shows_only_while_playing_and_reloads_the_level()
        {
            OnFirstLevel();
            Assert.False(Active("Restart"));
            Run("press 10 10", "wait 0.4");
            Assert.Contains("scene " + Levels[0], Run("click Restart", "wait 0.1"));
            Assert.False(Active("Restart"));
        }

        [Fact]
        public void A_press_and_release_passes_the_level_and_records_it_once()
        {
            OnFirstLevel();
            // The level is won, reloaded and won again, yet the disk record must list Levels[0]
            // only once.
            Run("press 10 10", "release");
            SceneManager.LoadScene(Levels[0].ToString());
            Run("wait 0.1", "press 10 10", "release");
            Assert.Equal(new[] { Levels[0] }, PlayerManager.Instance.GetPlayerDataFromDisk().CompletedLevels);
            Assert.Equal(GameManagerState.GameOver, Find<GameManager>("GameManager").State);
        }

        [Fact]
        public void A_shattered_circle_loses_the_level_and_records_nothing()
        {
            OnFirstLevel();
            // Pressing and then hitting Circle1 is expected to shatter it into a Fragmentation
            // clone and lose the level. That shows a red panel, TRY AGAIN and no Next, saves
            // nothing, and leaves Retry to reload the same level.
            Run("press 10 10", "hit Circle1", "wait 0.3", "release");
            Assert.False(Active("Circle1"));
            Assert.True(Active("Fragmentation(Clone)"));
            Assert.Contains("Canvas/GameOverPanel/Panel: colour (0.9, 0.3, 0.3, 1), size (500, 300)", Show());
            Assert.Contains("Canvas/GameOverPanel/Panel/Status: text \"TRY AGAIN!\"", Show());
            Assert.False(Active("Next"));
            Assert.Empty(PlayerManager.Instance.GetPlayerDataFromDisk().CompletedLevels);
            Assert.Contains("scene " + Levels[0], Run("click Retry", "wait 0.1"));
        }

        [Fact]
        public void A_press_that_starts_over_UI_does_not_start_the_level()
        {
            OnFirstLevel();
            // Host.Press with overUI set makes IsPointerOverGameObject return true, so the press
            // must leave the game Idle.
            Host.Press(new Vector2(10, 10), true);
            Run("wait 0.1", "release");
            Assert.Equal(GameManagerState.Idle, Find<GameManager>("GameManager").State);
        }

        [Fact]
        public void Press_position_is_in_world_units_with_mouse_and_touch()
        {
            foreach (var args in new[] { new string[0], new[] { "--android" } })
            {
                OnFirstLevel(args);
                // On a 1280x720 screen, (960, 540) lies three quarters across and up. For an
                // orthographic size of 5 at the origin, ScreenToWorldPoint gives (0.75 − 0.5) × 2
                // × 5 × 16/9 ≈ 4.444 and (0.75 − 0.5) × 2 × 5 = 2.5.
                Run("press 960 540");
                var position = Find<PressDetector>("GameManager").GetPressPosition();
                Assert.Equal(4.444f, position.x, 3);
                Assert.Equal(2.5f, position.y, 3);
            }
        }

        [Fact]
        public void A_won_level_grows_the_panel_and_offers_next_and_share_on_a_phone_only()
        {
            OnFirstLevel();
            // 0.1 s after the win the panel height is still between 1 and 299, and by 0.3 s it has
            // reached 300.
            Run("press 10 10", "release", "wait 0.1");
            var panel = Find<RectTransform>("Panel");
            Assert.InRange(panel.sizeDelta.y, 1, 299);
            Run("wait 0.2");
            Assert.Equal(300, panel.sizeDelta.y);
            Assert.Equal("PERFECT!", Find<Text>("Status").text);
            Assert.Equal(new Color(0.3f, 0.8f, 0.4f), Find<Image>("Panel").color);
            Assert.True(Active("Next"));
            Assert.False(Active("Retry") || Active("Share"));

            // On Android, Share is expected on the won panel, and clicking it writes an open line
            // with a tweet link that carries the percent-encoded level text.
            OnFirstLevel("--android");
            Run("press 10 10", "release");
            Assert.Equal("PERFECT!", Find<Text>("Status").text);
            Assert.Contains("open https://twitter.com/intent/tweet?text=I%20passed%20level%20%231%21", Run("click Share"));
        }

        [Fact]
        public void Next_after_the_last_level_says_so_and_goes_to_level_select()
        {
            // With Levels[0] and Levels[1] passed to FreshDisk, Next after a win finds no further
            // level, and the message's Positive button leads to LevelSelect.
            FreshDisk(Levels[0], Levels[1]);
            Start();
            Run("wait 3.1", "press 10 10", "release", "click Next");
            Assert.Equal("No more levels!", Find<Text>("Message").text);
            Assert.Contains("scene LevelSelect", Run("click Positive", "wait 0.1"));
            Assert.True(Active("LevelsScreen"));
        }

        [Fact]
        public void Message_box_labels_orders_and_answers_its_buttons()
        {
            FreshDisk();
            Start();
            // answer starts at Positive so that the later Negative check proves the callback ran.
            var answer = DialogResult.Positive;
            MessageBoxLauncher.Instance.Show("Sure?", MessageBoxButtons.YesNo, result => answer = result, MessageBoxButtonOrder.PositiveNegative);
            // PositiveNegative lists the Yes button first, NegativePositive lists Negative first,
            // and OK mode hides Negative.
            Assert.Equal(new[] { "MessageBox/Panel/Buttons/Positive: sprite blank", "MessageBox/Panel/Buttons/Positive/Label: text \"Yes\"",
                "MessageBox/Panel/Buttons/Negative: sprite blank", "MessageBox/Panel/Buttons/Negative/Label: text \"No\"" },
                Array.FindAll(Show(), line => line.Contains("Buttons/")));
            Run("click Negative");
            Assert.Equal(DialogResult.Negative, answer);
            Assert.False(Active("Panel"));

            MessageBoxLauncher.Instance.Show("Go?", MessageBoxButtons.OKCancel, result => answer = result, MessageBoxButtonOrder.NegativePositive);
            Assert.Equal("Cancel", MessageBoxLauncher.Instance.NegativeButtonText.text);
            Assert.StartsWith("MessageBox/Panel/Buttons/Negative", Array.Find(Show(), line => line.Contains("Buttons/")));
            MessageBoxLauncher.Instance.Show("Done", MessageBoxButtons.OK, result => answer = result, MessageBoxButtonOrder.NegativePositive);
            Assert.False(Active("Negative"));
            Run("click Positive");
            Assert.Equal(DialogResult.Positive, answer);
        }

        [Fact]
        public void Options_toggles_recolour_their_buttons_and_screens_switch()
        {
            OnFirstLevel();
            // A toggled-off option turns grey. After Music, then Sound and Music again, Sound has
            // been toggled once and is grey, while Music, toggled twice, is white again.
            Run("click Options", "click Music", "wait 0.05");
            Assert.Equal(new Color(0.5f, 0.5f, 0.5f), Find<Image>("Music").color);
            Assert.Equal(Color.white, Find<Image>("Sound").color);
            Run("click Sound", "click Music", "wait 0.05");
            Assert.Equal(new Color(0.5f, 0.5f, 0.5f), Find<Image>("Sound").color);
            Assert.Equal(Color.white, Find<Image>("Music").color);

            // Levels replaces Options over the menu background, the first Back returns to Options,
            // and the second Back closes both menus.
            Run("click Levels");
            Assert.True(Active("LevelsScreen") && Active("MenuBackground") && !Active("OptionsScreen"));
            Run("click Back");
            Assert.True(Active("OptionsScreen") && !Active("LevelsScreen"));
            Run("click Back");
            Assert.False(Active("OptionsScreen") || Active("MenuBackground"));
        }

        [Fact]
        public void Options_links_open_their_pages()
        {
            OnFirstLevel();
            // Each of the five clicks must write exactly one open line, in click order, and the
            // "open " prefix is cut off before comparing.
            var output = Run("click Options", "click Facebook", "click Rate", "click Twitter", "click Email", "click Developer");
            Assert.Equal(new[] { GlobalConstants.FacebookPageUrl, GlobalConstants.AppRateUrl, GlobalConstants.TwitterUrl,
                "mailto:support@example.com", GlobalConstants.DeveloperSiteUrl },
                Array.ConvertAll(output.Trim().Split(Environment.NewLine), line => line.Substring("open ".Length)));
        }

        [Fact]
        public void Visual_borders_fill_a_wide_screen_only()
        {
            OnFirstLevel();
            // The borders sit at x = ±8.889, which equals 5 × 1280 / 720. The tall 720x1280 screen
            // gets none.
            var borders = Array.FindAll(Show(), line => line.StartsWith("VisualBorders/Border(Clone): colour (0.18, 0.27, 0.45, 1)"));
            Assert.Equal(2, borders.Length);
            Assert.Contains("position (8.889, 0), scale (12.153, 10)", borders[0]);
            Assert.Contains("position (-8.889, 0), scale (12.153, 10)", borders[1]);

            OnFirstLevel("--screen", "720x1280");
            Assert.False(Active("Border(Clone)"));
        }
    }
}
