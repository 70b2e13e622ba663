/*
 * Code-behind for the settings screen. The constructor creates one SettingsVM and makes it the
 * binding context, so the XAML bindings and the language toggle act on the same instance. The
 * other handlers push the imprint page, open the system share sheet with both store URLs, or open
 * the store review page for the running platform.
 */
using System;
using Sweeper.AppConfig;
using Sweeper.Resources;
using Sweeper.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Sweeper.Pages
{
    public partial class SettingsPage : ContentPage
    {
        SettingsVM viewModel;

        public SettingsPage()
        {
            InitializeComponent();
            viewModel = new SettingsVM();
            // Binding to the field set on the previous line keeps the handlers and the UI on one
            // view model.
            BindingContext = viewModel;
            NavigationPage.SetBackButtonTitle(this, AppResources.BackButtonText);
        }

        public void ToggleLanguage_ButtonClicked(object sender, EventArgs e)
        {
            viewModel.ToggleLanguage();
        }

        public async void CreditsLabel_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ImprintsPage());
        }

        public async void Share_ButtonClicked(object sender, EventArgs e)
        {
            // The first argument is the shared text; the second is the share sheet's title.
            await Share.RequestAsync("Ich muss dir eine Monster-Hammer-App empfehlen!\n" +
                                     "\niPhone:" +
                                     "\n" + Constants.AppStoreUrl +
                                     "\n" +
                                     "\nAndroid:" +
                                     "\n" + Constants.PlayStoreUrl, "Monster Sweeper");
        }

        public void AppStore_Clicked(object sender, EventArgs e)
        {
            string storeLink = string.Empty;
            // On any platform other than iOS or Android, neither branch runs and the click does
            // nothing.
            if (Device.RuntimePlatform == "iOS")
            {
                storeLink = Constants.AppStoreId;
                if (Plugin.StoreReview.CrossStoreReview.IsSupported)
                {
                    Plugin.StoreReview.CrossStoreReview.Current.OpenStoreReviewPage(storeLink);
                }
            }
            else if (Device.RuntimePlatform == "Android")
            {
                storeLink = Constants.PlayStoreId;
                Plugin.StoreReview.CrossStoreReview.Current.OpenStoreReviewPage(storeLink);
            }
        }
    }
}
