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
    internal class AppResources_de {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources_de() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.Equals(null, resourceMan)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Sweeper.Resources.AppResources.de", typeof(AppResources_de).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen mithilfe dieser stark typisierten Ressourcenklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zurück ähnelt.
        /// </summary>
        internal static string BackButtonText {
            get {
                return ResourceManager.GetString("BackButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Credits ähnelt.
        /// </summary>
        internal static string CreditsLabelText {
            get {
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen ähnelt.
        /// </summary>
        internal static string SettingsLabelText {
            get {
                return ResourceManager.GetString("SettingsLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HIGHSCORES ähnelt.
        /// </summary>
        internal static string HighscoreTitleText {
            get {
                return ResourceManager.GetString("HighscoreTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Welt ähnelt.
        /// </summary>
        internal static string GlobalLabelText {
            get {
                return ResourceManager.GetString("GlobalLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lokal ähnelt.
        /// </summary>
        internal static string LocalLabelText {
            get {
                return ResourceManager.GetString("LocalLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EINSTELLUNGEN ähnelt.
        /// </summary>
        internal static string SettingsHeaderText {
            get {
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Name für Highscore ähnelt.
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
        ///   Sucht eine lokalisierte Zeichenfolge, die PUNKTE: ähnelt.
        /// </summary>
        internal static string PointsLabel {
            get {
                return ResourceManager.GetString("PointsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LEVEL {0} ähnelt.
        /// </summary>
        internal static string LevelLabelText {
            get {
                return ResourceManager.GetString("LevelLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gespielte Spiele: {0} ähnelt.
        /// </summary>
        internal static string PlayedGamesText {
            get {
                return ResourceManager.GetString("PlayedGamesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SPRACHE ähnelt.
        /// </summary>
        internal static string LanguageText {
            get {
                return ResourceManager.GetString("LanguageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die To English ähnelt.
        /// </summary>
        internal static string ToggleLanguageText {
            get {
                return ResourceManager.GetString("ToggleLanguageText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HINTERGRUND ähnelt.
        /// </summary>
        internal static string BackgroundAnimationText {
            get {
                return ResourceManager.GetString("BackgroundAnimationText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dein Name: ähnelt.
        /// </summary>
        internal static string YourNameText {
            get {
                return ResourceManager.GetString("YourNameText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max. 12 Zeichen ähnelt.
        /// </summary>
        internal static string HighscoreNamePlaceholderText {
            get {
                return ResourceManager.GetString("HighscoreNamePlaceholderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NOCHMAL ähnelt.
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
                return ResourceManager.GetString("ClosePopupButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weiter ähnelt.
        /// </summary>
        internal static string NextLevelButtonText {
            get {
                return ResourceManager.GetString("NextLevelButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Du musst alle versteckten Minen einmarkieren ähnelt.
        /// </summary>
        internal static string Header1TutorialText {
            get {
                return ResourceManager.GetString("Header1TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drücke lange auf eine Kachel oder auf die mittlere Taste, um eine Minenmarkierung zu setzen ähnelt.
        /// </summary>
        internal static string Detail1TutorialText {
            get {
                return ResourceManager.GetString("Detail1TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Im Level erscheinen verschiedene Powerups  ähnelt.
        /// </summary>
        internal static string Header2TutorialText {
            get {
                return ResourceManager.GetString("Header2TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sammel diese, indem Sie auf diese tippen ähnelt.
        /// </summary>
        internal static string Detail2TutorialText {
            get {
                return ResourceManager.GetString("Detail2TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bonuspunkte ähnelt.
        /// </summary>
        internal static string Header3TutorialText {
            get {
                return ResourceManager.GetString("Header3TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gebe diese auf eine benachbarte Kachel ähnelt.
        /// </summary>
        internal static string Detail3TutorialText {
            get {
                return ResourceManager.GetString("Detail3TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schild ähnelt.
        /// </summary>
        internal static string Header4TutorialText {
            get {
                return ResourceManager.GetString("Header4TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei Berührung mit einer Mine verlierst du kein Leben ähnelt.
        /// </summary>
        internal static string Detail4TutorialText {
            get {
                return ResourceManager.GetString("Detail4TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falsche Markierungen ähnelt.
        /// </summary>
        internal static string Header5TutorialText {
            get {
                return ResourceManager.GetString("Header5TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entferne diese durch langes Drücken ähnelt.
        /// </summary>
        internal static string Detail5TutorialText {
            get {
                return ResourceManager.GetString("Detail5TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weitere Spielmodi ähnelt.
        /// </summary>
        internal static string Header6TutorialText {
            get {
                return ResourceManager.GetString("Header6TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es stehen 3 Spielmodi zur Verfügung, die man im Introbildschirm auswählen kann ähnelt.
        /// </summary>
        internal static string Detail6TutorialText {
            get {
                return ResourceManager.GetString("Detail6TutorialText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anderen eine Nachricht senden ähnelt.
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
        ///   Sucht eine lokalisierte Zeichenfolge, die In der Highscore werden die globalen sowie die eigenen besten Level angezeigt ähnelt.
        /// </summary>
        internal static string Detail7TutorialText {
            get {
                return ResourceManager.GetString("Detail7TutorialText", resourceCulture);
            }
        }
    }
}
