using Xamarin.Forms;

namespace NFL_Jersey_Maker
{
    /// <summary>
    /// The menu style the user chose: 0 none, 1 home, 2 away, 3 alternate. It is kept in the
    /// application properties, which Xamarin.Forms saves on the phone.
    /// </summary>
    public static class Settings
    {
        const string MenuThemeKey = "MenuTheme";

        public static int GetMenuTheme()
        {
            return Application.Current.Properties.TryGetValue(MenuThemeKey, out object valor) ? (int)valor : 0;
        }

        public static void SetMenuTheme(int valor)
        {
            Application.Current.Properties[MenuThemeKey] = valor;
        }
    }
}
