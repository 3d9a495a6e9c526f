/*
 * Navigation tests on a new Phone for each test, with its text output discarded. They compare text
 * screens from the start page through a team's Menu to its Jersey page and back again. They also
 * check the style stored in Settings and the stub ad plugin's single interstitial.
 */
using System.IO;
using System.Linq;
using Device;
using MarcTron.Plugin;
using Xunit;

// Xamarin.Forms keeps the application and its services in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NFL_Jersey_Maker.Tests
{
    public class NavigationTests
    {
        /// <summary>
        /// Output goes to a writer that no test reads, so alerts are not checked here.
        /// </summary>
        readonly Phone phone = new Phone(new StringWriter());

        string[] Screen() => phone.Screen().Select(line => line.Trim()).ToArray();

        [Fact]
        public void StartShowsMainPageWithTeamsAndLoadsAnInterstitial()
        {
            Assert.Equal(new[]
            {
                "== MainPage #FF003775",
                "(image icone)",
                "create custom wallpapers with your name and number on your favorite team jersey #FFFFFFFF",
                "[Dallas Cowboys] #FFFFFFFF",
                "[New England Patriots] #FFFFFFFF",
                "[green bay Packers] #FFFFFFFF",
                "[Pittsburgh Steelers] #FFFFFFFF",
                "[San Francisco 49ers] #FFFFFFFF",
                "(ad ca-app-pub-0000000000000000/0000000000)"
            }, Screen());
            // The stub ad plugin is one static instance shared by all tests, and the start page's
            // load marks its interstitial as ready.
            Assert.True(CrossMTAdmob.Current.IsInterstitialLoaded());
        }

        [Fact]
        public void PickingATeamShowsTheInterstitialAndOnlyThatTeamsMenu()
        {
            phone.Tap("green bay Packers");

            // Picking a team shows the interstitial, and showing it uses it up in the stub.
            Assert.False(CrossMTAdmob.Current.IsInterstitialLoaded());
            // Only the picked team's section is listed, because Screen leaves out invisible views.
            Assert.Equal(new[]
            {
                "== Menu #FFFFFFFF",
                "Green Bay Packers #FF203731",
                "[Green] #FFFFFFFF",
                "[White] #FF203731",
                "[Blue] #FFFFB612",
                "(ad YOUR_ADMOB_BANNER_UNIT_ID)"
            }, Screen());
        }

        [Fact]
        public void PickingAStyleOpensTheJerseyInThatTeamsColours()
        {
            phone.Tap("Pittsburgh Steelers");
            phone.Tap("Black II");

            Assert.IsType<Jersey>(phone.App.MainPage);
            Assert.Equal(new[]
            {
                "== Jersey #FF000000",
                "<ENTER YOUR NAME HERE> #FFFFB612",
                "<00> #FFFFB612",
                "(ad ca-app-pub-0000000000000000/0000000000)",
                "[Save] #FF000000",
                "[Back] #FFFFFFFF"
            }, Screen());
        }

        [Fact]
        public void BackOnJerseyReopensTheMenuOfTheSameTeam()
        {
            phone.Tap("New England Patriots");
            phone.Tap("White");
            phone.Tap("Back");

            // Back returns to the Menu of the team on the Jersey page, not to the default Cowboys
            // section.
            Assert.IsType<Menu>(phone.App.MainPage);
            Assert.Contains("New England Patriots #FF002244", Screen());
            Assert.DoesNotContain("Dallas Cowboys #FF002244", Screen());
        }

        [Fact]
        public void BackOnMenuShowsCowboysHidesBackAndClearsTheStoredStyle()
        {
            phone.Tap("San Francisco 49ers");
            phone.Tap("RED");
            phone.Tap("Back");
            phone.Tap("Back");

            // A second Back clears the stored style to 0, and the same Menu then shows the Cowboys
            // section with no Back button.
            Assert.Equal(0, Settings.GetMenuTheme());
            Assert.Equal(new[]
            {
                "== Menu #FFFFFFFF",
                "Dallas Cowboys #FF002244",
                "[Blue] #FFFFFFFF",
                "[White] #FF002244",
                "[Black] #FFFFFFFF",
                "(ad YOUR_ADMOB_BANNER_UNIT_ID)"
            }, Screen());
        }

        [Fact]
        public void OnlyTheFirstStyleChoiceIsStoredAndTheBackButtonFollowsIt()
        {
            phone.Tap("Dallas Cowboys");
            // With no stored style, the Menu has no Back button.
            Assert.DoesNotContain("[Back] #FFFFFFFF", Screen());

            phone.Tap("White");
            // White on the Cowboys menu stores 2.
            Assert.Equal(2, Settings.GetMenuTheme());
            phone.Tap("Back");
            Assert.Contains("[Back] #FFFFFFFF", Screen());

            // A later choice keeps the stored style, and the menu it was made on keeps its section.
            var menu = phone.App.MainPage;
            // A second choice leaves the stored 2 unchanged.
            phone.Tap("Black");
            Assert.Equal(2, Settings.GetMenuTheme());
            // Setting MainPage fires the phone's PropertyChanged handler, which opens the earlier
            // Menu again; that Menu still shows the Cowboys section.
            phone.App.MainPage = menu;
            Assert.Contains("Dallas Cowboys #FF002244", Screen());
        }
    }
}
