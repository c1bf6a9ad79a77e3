/*
 * Opens the viewer on the stub data and checks the initial grid, the values parsed into each stat
 * list and the hashes computed for each stat.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ProfileStatsViewer.Tests
{
    [Collection("Forms")]
    public class FormTests
    {
        [Fact]
        public void Starts_with_the_icon_and_the_stat_grid()
        {
            using (var form = Viewer.Open())
            {
                Assert.True(form.Visible);
                Assert.Equal("Profile Stat Viewer", form.Text);
                Assert.NotNull(form.Icon);
                // HashList and IsModified are absent because they are marked Browsable(false).
                Assert.Equal(new[] { "Name", "PerCharacter", "IsProfile", "IsAuthority", "IsCommunity", "IsUi", "DataType", "Min", "Max", "Category", "Description" },
                    form.Grid().Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                Assert.Equal(new[] { "ADVRIFLE_DEATHS", "CASH_EARNED", "HEIST_WINS" }, form.Names());
            }
        }

        [Fact]
        public void Loads_each_path_of_the_paths_file_into_its_list()
        {
            // Path.Combine returns the rooted second path unchanged, so this writes straight onto
            // the x: drive before Open copies the stubs; the assertions expect SP_PACK_MP_STAT in
            // neither list.
            File.WriteAllText(Path.Combine(Application.StartupPath, @"x:\gta5_dlc\spPacks\spAssassination\build\dev\common\data\mpStatsSetup.xml"),
                "<StatsSetup><stat Name=\"SP_PACK_MP_STAT\" online=\"true\" /></StatsSetup>");
            using (var form = Viewer.Open())
            {
                Assert.Equal(new[] { "ADVRIFLE_DEATHS", "CASH_EARNED", "HEIST_WINS" }, form.MPStats.Names());
                Assert.Equal(new[] { "TOTAL_PLAYING_TIME", "KILLS", "TEST_STAT", "HEIST_PLANS_SEEN", "ASSASSINATION_BEST_TIME" }, form.SPStats.Names());
                Assert.Equal(new[] { "Player Totals", "Player Totals", "Infrastructure Test", "Heist Progress", "Assassination Missions" },
                    form.SPStats.Select(s => s.Category));
                var kills = form.SPStats[1];
                Assert.Equal(new int?[] { 0, 100000 }, new[] { kills.Min, kills.Max });
                // TEST_STAT expects null bounds, not zero, when no range is loaded.
                Assert.Equal(new int?[] { null, null }, new[] { form.SPStats[2].Min, form.SPStats[2].Max });
                Assert.Equal(new[] { false, true, false, false, false }, form.SPStats.Select(s => s.IsUi));
                Assert.Equal(new[] { true, false, true }, form.MPStats.Select(s => s.IsUi));
                // Each inner array is PerCharacter, IsProfile, IsAuthority and IsCommunity for
                // ADVRIFLE_DEATHS, CASH_EARNED and HEIST_WINS in turn; the flag filter tests rely
                // on these values.
                Assert.Equal(new[] { new[] { true, true, true, false }, new[] { false, false, true, true }, new[] { true, false, false, true } },
                    form.MPStats.Select(s => new[] { s.PerCharacter, s.IsProfile, s.IsAuthority, s.IsCommunity }));
                Assert.Equal("Peds killed by the player", kills.Description);
                Assert.Equal("int", kills.DataType);
            }
        }

        [Fact]
        public void Per_character_stats_have_a_hash_for_each_character()
        {
            using (var form = Viewer.Open())
            {
                // The literal is ComputeInt of MP0_ADVRIFLE_DEATHS, pinned in HashTests; an online
                // per-character stat gets exactly two hashes, MP0_ then MP1_.
                Assert.Equal(new[] { "-1258195502", Hash.ComputeInt("MP1_ADVRIFLE_DEATHS").ToString() }, form.MPStats[0].HashList);
                Assert.Equal(new[] { "SP0_KILLS", "SP1_KILLS", "SP2_KILLS" }.Select(n => Hash.ComputeInt(n).ToString()), form.SPStats[1].HashList);
                // A stat that is not per character hashes its bare name once.
                Assert.Equal(new[] { Hash.ComputeInt("CASH_EARNED").ToString() }, form.MPStats[1].HashList);
            }
        }
    }
}
