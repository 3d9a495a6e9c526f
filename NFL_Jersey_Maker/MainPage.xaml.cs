/*
 * Start page for picking one of five teams. Its constructor preloads an interstitial ad. Each
 * button handler shows that ad and then replaces the app's root page with a Menu built from that
 * team's number, 1 through 5.
 */
using System;

using Xamarin.Forms;

namespace NFL_Jersey_Maker
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();

            // Loading here, before any click, gives the ad time to be ready when a handler calls
            // ShowInterstitial.
            MarcTron.Plugin.CrossMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000000");
        }

        private void Dallas_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            // Assigning MainPage swaps the root page instead of pushing onto a navigation stack,
            // so the user cannot navigate back to this page.
            Application.Current.MainPage = new Menu(1);
        }

        private void Patriots_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2);
        }

        private void Packers_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(3);
        }

        private void Steelers_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(4);
        }

        private void SanFrancisco_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(5);
        }
    }
}
