/*
 * Shows an imprint page: an HTML text read from an embedded resource goes into a web view, and
 * thirty embedded monster images are added to a stack layout.
 */
using System.IO;
using System.Reflection;
using Xamarin.Forms;

namespace Sweeper.Pages
{
    public partial class ImprintsPage : ContentPage
    {
        public ImprintsPage()
        {
            // This must run first, because it creates ImprintsWebView and MonsterStackLayout from
            // the XAML.
            InitializeComponent();

            var src = new HtmlWebViewSource();
            src.Html = LoadFile("Imprint.html");
            ImprintsWebView.Source = src;
            LoadMonsters();


        }

        private void LoadMonsters() {
            // The bounds are inclusive, so the resource names run from monster1.png to
            // monster30.png.
            for (var i = 1; i <= 30; i++) {
                var monster = new Image
                {
                    Source = ImageSource.FromResource("Sweeper.ImagesPCL.monster" + i + ".png"),
                    Margin = new Thickness(10),
                    HeightRequest = 40
                };

                // Each add is queued to the UI thread in loop order.
                Device.BeginInvokeOnMainThread(() =>
                {
                    MonsterStackLayout.Children.Add(monster);
                });

            }
        }
        public string LoadFile(string filename)
        {
            var assembly = typeof(ImprintsPage).GetTypeInfo().Assembly;
            var resourceName = "Sweeper.Resources." + filename;

            // A misspelled name yields a null stream, and the StreamReader constructor then
            // throws.
            var stream = assembly.GetManifestResourceStream(resourceName);

            var text = "";
            using (StreamReader reader = new StreamReader(stream))
            {
                text = reader.ReadToEnd();
            }
            return text;
        }
    }
}
