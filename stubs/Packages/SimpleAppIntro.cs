// Stand-in for Xam.Plugin.SimpleAppIntro (not served here): a page that shows the given slides in
// order, one at a time, with skip, next and done, and the button of a ButtonSlide.
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace Xam.Plugin.SimpleAppIntro
{
    public class SlideConfig
    {
        public SlideConfig(string title, string description, string image, string backgroundColor, string titleColor, string descriptionColor,
            FontAttributes titleFontAttributes, FontAttributes descriptionFontAttributes, double titleFontSize, double descriptionFontSize)
        {
            Title = title;
            Description = description;
            Image = image;
            BackgroundColor = backgroundColor;
            TitleColor = titleColor;
            DescriptionColor = descriptionColor;
            TitleFontAttributes = titleFontAttributes;
            DescriptionFontAttributes = descriptionFontAttributes;
            TitleFontSize = titleFontSize;
            DescriptionFontSize = descriptionFontSize;
        }

        public string Title { get; }
        public string Description { get; }
        public string Image { get; }
        public string BackgroundColor { get; }
        public string TitleColor { get; }
        public string DescriptionColor { get; }
        public FontAttributes TitleFontAttributes { get; }
        public FontAttributes DescriptionFontAttributes { get; }
        public double TitleFontSize { get; }
        public double DescriptionFontSize { get; }
    }

    public class ButtonSlideConfig : SlideConfig
    {
        public ButtonSlideConfig(string title, string description, string image, string backgroundColor, string buttonText, string buttonBackgroundColor,
            string buttonTextColor, ICommand buttonCommand, string titleColor, string descriptionColor, FontAttributes titleFontAttributes,
            FontAttributes descriptionFontAttributes, double titleFontSize, double descriptionFontSize)
            : base(title, description, image, backgroundColor, titleColor, descriptionColor, titleFontAttributes, descriptionFontAttributes, titleFontSize, descriptionFontSize)
        {
            ButtonText = buttonText;
            ButtonBackgroundColor = buttonBackgroundColor;
            ButtonTextColor = buttonTextColor;
            ButtonCommand = buttonCommand;
        }

        public string ButtonText { get; }
        public string ButtonBackgroundColor { get; }
        public string ButtonTextColor { get; }
        public ICommand ButtonCommand { get; }
    }

    public class Slide
    {
        public Slide(SlideConfig config)
        {
            Config = config;
        }

        public SlideConfig Config { get; }
    }

    public class ButtonSlide : Slide
    {
        public ButtonSlide(ButtonSlideConfig config) : base(config)
        {
        }
    }

    public class SimpleAppIntro : ContentPage
    {
        readonly List<object> slides;
        readonly Image image = new Image();
        readonly Label title = new Label { HorizontalTextAlignment = TextAlignment.Center };
        readonly Label description = new Label { HorizontalTextAlignment = TextAlignment.Center };
        readonly Button slideButton = new Button();
        readonly Button skipButton = new Button { Text = "Skip" };
        readonly Button nextButton = new Button { Text = "Next" };
        readonly Button doneButton = new Button { Text = "Done" };
        int position;

        public SimpleAppIntro(List<object> slides)
        {
            this.slides = slides;
            skipButton.Clicked += async (s, e) => await Navigation.PopModalAsync();
            doneButton.Clicked += async (s, e) => await Navigation.PopModalAsync();
            nextButton.Clicked += (s, e) => ShowSlide(position + 1);
            Content = new StackLayout
            {
                Children =
                {
                    image, title, description, slideButton,
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { skipButton, nextButton, doneButton } }
                }
            };
            ShowSlide(0);
        }

        public string DoneButtonImage { set => doneButton.ImageSource = value; }
        public string SkipButtonImage { set => skipButton.ImageSource = value; }
        public string NextButtonImage { set => nextButton.ImageSource = value; }
        public string DoneButtonBackgroundColor { set => doneButton.BackgroundColor = Color.FromHex(value); }
        public string SkipButtonBackgroundColor { set => skipButton.BackgroundColor = Color.FromHex(value); }
        public string NextButtonBackgroundColor { set => nextButton.BackgroundColor = Color.FromHex(value); }

        void ShowSlide(int index)
        {
            position = index;
            var config = ((Slide)slides[index]).Config;
            BackgroundColor = Color.FromHex(config.BackgroundColor);
            image.Source = config.Image;
            title.Text = config.Title;
            title.TextColor = Color.FromHex(config.TitleColor);
            title.FontAttributes = config.TitleFontAttributes;
            title.FontSize = config.TitleFontSize;
            description.Text = config.Description;
            description.TextColor = Color.FromHex(config.DescriptionColor);
            description.FontAttributes = config.DescriptionFontAttributes;
            description.FontSize = config.DescriptionFontSize;

            var buttonConfig = config as ButtonSlideConfig;
            slideButton.IsVisible = buttonConfig != null;
            if (buttonConfig != null)
            {
                slideButton.Text = buttonConfig.ButtonText;
                slideButton.Command = buttonConfig.ButtonCommand;
                slideButton.BackgroundColor = Color.FromHex(buttonConfig.ButtonBackgroundColor);
                slideButton.TextColor = Color.FromHex(buttonConfig.ButtonTextColor);
            }

            bool last = index == slides.Count - 1;
            nextButton.IsVisible = !last;
            doneButton.IsVisible = last;
        }
    }
}
