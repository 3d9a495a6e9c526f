using Xamarin.Forms;

namespace NFL_Jersey_Maker
{
    public partial class App : Application
    {
        public App()
        {
            // The resources come first: every page reads its team fonts from them.
            InitializeComponent();

            MainPage = new MainPage();
        }
    }
}
