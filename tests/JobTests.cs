/*
 * Drives the viewer's controls the way a user would and checks which stats the grid shows and in
 * what order: mode switch, reload, flag and text filters, header sorting, the hash box and
 * highlighting of edited rows. Every test starts from a fresh Open, which restores the stub files.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ProfileStatsViewer.Tests
{
    [Collection("Forms")]
    public class JobTests
    {
        [Fact]
        public void Mode_shows_the_multiplayer_or_the_single_player_stats()
        {
            using (var form = Viewer.Open())
            {
                var mode = form.Get<ComboBox>("modeSelect");
                // Index 1 lists the single-player stats; the grid shows them by name, not in the
                // file order seen in the loaded list.
                mode.SelectedIndex = 1;
                Assert.Equal(new[] { "ASSASSINATION_BEST_TIME", "HEIST_PLANS_SEEN", "KILLS", "TEST_STAT", "TOTAL_PLAYING_TIME" }, form.Names());
                mode.SelectedIndex = 0;
                Assert.Equal(new[] { "ADVRIFLE_DEATHS", "CASH_EARNED", "HEIST_WINS" }, form.Names());
            }
        }

        [Fact]
        public void Reload_shows_the_changed_file_with_no_stat_twice()
        {
            using (var form = Viewer.Open())
            {
                var path = @"x:\gta5\titleupdate\dev\common\data\mpStatsSetup.xml";
                // Renames a stat in the multiplayer file on disk; after reload the old name is
                // gone and the single-player count stays 5, so reload replaces the lists instead
                // of appending.
                File.WriteAllText(path, File.ReadAllText(path).Replace("CASH_EARNED", "CASH_SPENT"));
                form.Get<Button>("reloadButton").PerformClick();
                Assert.Equal(new[] { "ADVRIFLE_DEATHS", "CASH_SPENT", "HEIST_WINS" }, form.Names());
                Assert.Equal(5, form.SPStats.Count);
            }
        }

        [Fact]
        public void Flag_boxes_show_all_only_with_or_only_without_their_flag_and_combine()
        {
            using (var form = Viewer.Open())
            {
                var boxes = new (string Box, Func<Stat, bool> Flag)[] {
                    ("PerCharacterCheckBox", s => s.PerCharacter), ("ProfileCheckBox", s => s.IsProfile),
                    ("AuthorityCheckBox", s => s.IsAuthority), ("CommunityCheckBox", s => s.IsCommunity), ("UICheckBox", s => s.IsUi) };
                foreach (var (name, flag) in boxes)
                {
                    var box = form.Get<CheckBox>(name);
                    // Indeterminate shows only stats with the flag, Unchecked only those without,
                    // Checked all three; each pass ends Checked so the next box starts unfiltered.
                    box.CheckState = CheckState.Indeterminate;
                    // The expected names are sorted, so filtered rows must come out ordered by
                    // name.
                    Assert.Equal(form.MPStats.Where(flag).Names().OrderBy(n => n), form.Names());
                    box.CheckState = CheckState.Unchecked;
                    Assert.Equal(form.MPStats.Where(s => !flag(s)).Names().OrderBy(n => n), form.Names());
                    box.CheckState = CheckState.Checked;
                    Assert.Equal(3, form.Names().Length);
                }
                // Boxes combine with AND: PerCharacter holds for ADVRIFLE_DEATHS and HEIST_WINS,
                // Authority is false for CASH_EARNED and HEIST_WINS, leaving only HEIST_WINS.
                form.Get<CheckBox>("PerCharacterCheckBox").CheckState = CheckState.Indeterminate;
                form.Get<CheckBox>("AuthorityCheckBox").CheckState = CheckState.Unchecked;
                Assert.Equal(new[] { "HEIST_WINS" }, form.Names());
            }
        }

        [Fact]
        public void Text_filter_matches_the_chosen_field_and_clear_shows_all()
        {
            using (var form = Viewer.Open())
            {
                var field = form.Get<ComboBox>("FilterBox");
                var text = form.Get<TextBox>("FilterText");
                // Matching ignores case, as Heist finds HEIST_WINS.
                text.Text = "Heist";
                Assert.Equal(new[] { "HEIST_WINS" }, form.Names());
                field.SelectedIndex = 1;
                Assert.Equal(new[] { "HEIST_WINS" }, form.Names());
                // The surrounding spaces are expected to be ignored.
                text.Text = " RIFLE ";
                Assert.Equal(new[] { "ADVRIFLE_DEATHS" }, form.Names());
                field.SelectedIndex = 2;
                Assert.Empty(form.Names());
                text.Text = "money";
                Assert.Equal(new[] { "CASH_EARNED" }, form.Names());
                field.SelectedIndex = 3;
                // The hash field needs a whole hash: the next text is a prefix of this one and
                // matches nothing.
                text.Text = "-1258195502";
                Assert.Equal(new[] { "ADVRIFLE_DEATHS" }, form.Names());
                text.Text = "-125819550";
                Assert.Empty(form.Names());
                form.Get<Button>("ClearFilterButton").PerformClick();
                Assert.Equal("", text.Text);
                Assert.Equal(3, form.Names().Length);
            }
        }

        [Fact]
        public void Header_clicks_sort_ascending_then_descending_and_the_order_holds()
        {
            using (var form = Viewer.Open())
            {
                var grid = form.Grid();
                // OnColumnHeaderMouseClick is protected, so reflection raises a left click on the
                // header (row -1) of the named column.
                Action<string> click = column => typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(grid.Columns[column].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                click("Max");
                // CASH_EARNED stays last in both directions, after the stats ordered by Max.
                Assert.Equal(new[] { "HEIST_WINS", "ADVRIFLE_DEATHS", "CASH_EARNED" }, form.Names());
                Assert.Equal(SortOrder.Ascending, grid.Columns["Max"].HeaderCell.SortGlyphDirection);
                click("Max");
                Assert.Equal(new[] { "ADVRIFLE_DEATHS", "HEIST_WINS", "CASH_EARNED" }, form.Names());
                Assert.Equal(SortOrder.Descending, grid.Columns["Max"].HeaderCell.SortGlyphDirection);
                // Every name contains an underscore, so refiltering keeps all rows and must keep
                // the descending Max order.
                form.Get<TextBox>("FilterText").Text = "_";
                Assert.Equal(new[] { "ADVRIFLE_DEATHS", "HEIST_WINS", "CASH_EARNED" }, form.Names());
            }
        }

        [Fact]
        public void Entering_a_row_shows_its_hashes()
        {
            using (var form = Viewer.Open())
            {
                var grid = form.Grid();
                // Column 0 of row 1 is CASH_EARNED, which has one hash and a singular label; row 0
                // has two hashes joined with a comma and space.
                grid.CurrentCell = grid[0, 1];
                Assert.Equal(form.MPStats[1].HashList.Single(), form.Get<TextBox>("hashTextBox").Text);
                Assert.Equal("Selected Hash", form.Get<Label>("hashLabel").Text);
                grid.CurrentCell = grid[0, 0];
                Assert.Equal("-1258195502, " + form.MPStats[0].HashList[1], form.Get<TextBox>("hashTextBox").Text);
                Assert.Equal("Selected Hashes", form.Get<Label>("hashLabel").Text);
            }
        }

        [Fact]
        public void An_edited_stat_stays_red_until_reload()
        {
            using (var form = Viewer.Open())
            {
                var grid = form.Grid();
                // Edits the Description cell of CASH_EARNED through the editing control, as a user
                // typing would.
                grid.CurrentCell = grid[grid.Columns["Description"].Index, 1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "edited";
                grid.EndEdit();
                Assert.Equal("edited", form.MPStats[1].Description);
                Assert.True(form.MPStats[1].IsModified);
                Assert.Equal(System.Drawing.Color.Red, grid.Rows[1].DefaultCellStyle.BackColor);
                // After filtering, CASH_EARNED moves to row 0 and is still red, so the colour
                // follows the stat rather than the row index; reload then clears it.
                form.Get<CheckBox>("PerCharacterCheckBox").CheckState = CheckState.Unchecked;
                Assert.Equal(new[] { "CASH_EARNED" }, form.Names());
                Assert.Equal(System.Drawing.Color.Red, grid.Rows[0].DefaultCellStyle.BackColor);
                form.Get<Button>("reloadButton").PerformClick();
                Assert.NotEqual(System.Drawing.Color.Red, grid.Rows[0].DefaultCellStyle.BackColor);
            }
        }
    }
}
