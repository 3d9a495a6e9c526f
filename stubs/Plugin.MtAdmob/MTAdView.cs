// Stand-in for the ad plugin's banner view (not served here): an empty view that holds its ad unit id.
using Xamarin.Forms;

namespace MarcTron.Plugin.Controls
{
    public class MTAdView : View
    {
        public string AdsId { get; set; }
    }
}
