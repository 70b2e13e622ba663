namespace Sweeper.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResources {
        
        /// <summary>
        /// Created lazily on first access to ResourceManager.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// While null, lookups fall back to the current thread's UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor exists only to satisfy the generator; all members are static.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // Builds the manager on first use and reuses it for every later lookup.
            get {
                // The check is not locked, so two threads could each build a manager; both would
                // read the same resources.
                if (object.Equals(null, resourceMan)) {
                    // The base name must match the embedded .resx resource name, or every lookup
                    // returns null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Sweeper.Resources.AppResources", typeof(AppResources).Assembly);
                    resourceMan = temp;
                }
                // Returns the same cached instance on every call.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen mithilfe dieser stark typisierten Ressourcenklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Returns null until a culture is explicitly assigned.
            get {
                return resourceCulture;
            }
            // Assigning a culture switches all later lookups, which is how the language toggle
            // takes effect.
            set {
                // Bindings already rendered keep their old text until they are looked up again.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Back ähnelt.
        /// </summary>
        internal static string BackButtonText {
            get {
                // Each property passes its own name as the key, so renaming a key in the .resx
                // breaks the lookup silently.
                return ResourceManager.GetString("BackButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Credits ähnelt.
        /// </summary>
        internal static string CreditsLabelText {
            get {
                // Returns null if the key is absent for both the chosen culture and the neutral
                // fallback.
                return ResourceManager.GetString("CreditsLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Highscore ähnelt.
        /// </summary>
        internal static string HighscoreLabelText {
            get {
                return ResourceManager.GetString("HighscoreLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Settings ähnelt.
        /// </summary>
        internal static string SettingsLabelText {
            get {
                // The German satellite assembly supplies the translated label when its culture is
                // active.
                return ResourceManager.GetString("SettingsLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HIGHSCORES ähnelt.
        /// </summary>
        internal static string HighscoreTitleText {
            get {
                // Holds the uppercase screen title, which is distinct from HighscoreLabelText.
                return ResourceManager.GetString("HighscoreTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Global ähnelt.
        /// </summary>
        internal static string GlobalLabelText {
            get {
                return ResourceManager.GetString("GlobalLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Local ähnelt.
        /// </summary>
        internal static string LocalLabelText {
            get {
                return ResourceManager.GetString("LocalLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SETTINGS ähnelt.
        /// </summary>
        internal static string SettingsHeaderText {
            get {
                // Holds the uppercase header; SettingsLabelText is the mixed-case menu label.
                return ResourceManager.GetString("SettingsHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vibration ähnelt.
        /// </summary>
        internal static string VibrationText {
            get {
                return ResourceManager.GetString("VibrationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name for Highscore ähnelt.
        /// </summary>
        internal static string UsernameText {
            get {
                return ResourceManager.GetString("UsernameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nickname ähnelt.
        /// </summary>
        internal static string UsernamePlaceholderText {
            get {
                return ResourceManager.GetString("UsernamePlaceholderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EXIT ähnelt.
        /// </summary>
        internal static string ExitLabel {
            get {
                return ResourceManager.GetString("ExitLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RESTART ähnelt.
        /// </summary>
        internal static string RestartLabel {
            get {
                return ResourceManager.GetString("RestartLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die POINTS: ähnelt.
        /// </summary>
        internal static string PointsLabel {
            get {
                // The text includes its trailing colon, so callers append only the value.
                return ResourceManager.GetString("PointsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LEVEL {0} ähnelt.
        /// </summary>
        internal static string LevelLabelText {
            get {
                // This is a format string; callers must pass the level through string.Format for
                // {0}.
                return ResourceManager.GetString("LevelLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Played games: {0} ähnelt.
        /// </summary>
        internal static string PlayedGamesText {
            get {
                // This is a format string whose {0} takes the PlayedGames count.
                return ResourceManager.GetString("PlayedGamesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LANGUAGE ähnelt.
        /// </summary>
        internal static string LanguageText {
            get {
                return ResourceManager.GetString("LanguageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die To German ähnelt.
        /// </summary>
        internal static string ToggleLanguageText {
            get {
                // The text names the other language, so it differs in each culture's resources.
                return ResourceManager.GetString("ToggleLanguageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BACKGROUND ähnelt.
        /// </summary>
        internal static string BackgroundAnimationText {
            get {
                return ResourceManager.GetString("BackgroundAnimationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Your name: ähnelt.
        /// </summary>
        internal static string YourNameText {
            get {
                return ResourceManager.GetString("YourNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max. 12 characters ähnelt.
        /// </summary>
        internal static string HighscoreNamePlaceholderText {
            get {
                // The placeholder states a 12-character limit; this class does not enforce it.
                return ResourceManager.GetString("HighscoreNamePlaceholderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Again ähnelt.
        /// </summary>
        internal static string AgainButtonText {
            get {
                return ResourceManager.GetString("AgainButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schließen ähnelt.
        /// </summary>
        internal static string ClosePopupButtonText {
            get {
                // Here the neutral resources also hold a German word, so English users see the
                // same text.
                return ResourceManager.GetString("ClosePopupButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Next ähnelt.
        /// </summary>
        internal static string NextLevelButtonText {
            get {
                return ResourceManager.GetString("NextLevelButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die You must mark all the hidden mines ähnelt.
        /// </summary>
        internal static string Header1TutorialText {
            get {
                // Tutorial entries come in HeaderN and DetailN pairs numbered 1 to 7; keep both
                // keys in step.
                return ResourceManager.GetString("Header1TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do a longpress on a field or in the middle of the device to place a flag ähnelt.
        /// </summary>
        internal static string Detail1TutorialText {
            get {
                // Describes the long press handled through LongPressedEffect.
                return ResourceManager.GetString("Detail1TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Some random Power-Ups will show in the level ähnelt.
        /// </summary>
        internal static string Header2TutorialText {
            get {
                return ResourceManager.GetString("Header2TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Collect them by tapping on it ähnelt.
        /// </summary>
        internal static string Detail2TutorialText {
            get {
                return ResourceManager.GetString("Detail2TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bonus points ähnelt.
        /// </summary>
        internal static string Header3TutorialText {
            get {
                return ResourceManager.GetString("Header3TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Turn it on on a field to apply the bonus ähnelt.
        /// </summary>
        internal static string Detail3TutorialText {
            get {
                return ResourceManager.GetString("Detail3TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Shield ähnelt.
        /// </summary>
        internal static string Header4TutorialText {
            get {
                return ResourceManager.GetString("Header4TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die If you hit a mine you will not lose a life ähnelt.
        /// </summary>
        internal static string Detail4TutorialText {
            get {
                return ResourceManager.GetString("Detail4TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die False flags ähnelt.
        /// </summary>
        internal static string Header5TutorialText {
            get {
                return ResourceManager.GetString("Header5TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remove them by doing a longpress ähnelt.
        /// </summary>
        internal static string Detail5TutorialText {
            get {
                return ResourceManager.GetString("Detail5TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MORE GAMEMODES ähnelt.
        /// </summary>
        internal static string Header6TutorialText {
            get {
                return ResourceManager.GetString("Header6TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die There are 3 game modes, that can be selected on the intro screen ähnelt.
        /// </summary>
        internal static string Detail6TutorialText {
            get {
                // The count of game modes in this text must match the modes offered in the app.
                return ResourceManager.GetString("Detail6TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Share ähnelt.
        /// </summary>
        internal static string ShareText {
            get {
                return ResourceManager.GetString("ShareText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Highscore ähnelt.
        /// </summary>
        internal static string Header7TutorialText {
            get {
                return ResourceManager.GetString("Header7TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In the Highscore Screen all the global highsores as well as your own highscore are shown ähnelt.
        /// </summary>
        internal static string Detail7TutorialText {
            get {
                // The text is shown verbatim, so any correction belongs in the .resx file, not
                // here.
                return ResourceManager.GetString("Detail7TutorialText", resourceCulture);
            }
        }
    }
}
