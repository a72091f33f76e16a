namespace fr.talvatec.transit.Properties {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("fr.talvatec.transit.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressource à l'aide de cette classe de ressource fortement typée.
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
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bg_400 {
            get {
                object obj = ResourceManager.GetObject("bg_400", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap bg_800 {
            get {
                object obj = ResourceManager.GetObject("bg_800", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour.
        /// </summary>
        internal static string BUTTON_ADD_FAVORITE {
            get {
                return ResourceManager.GetString("BUTTON_ADD_FAVORITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrivées.
        /// </summary>
        internal static string BUTTON_ARRIVEES {
            get {
                return ResourceManager.GetString("BUTTON_ARRIVEES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Départs.
        /// </summary>
        internal static string BUTTON_DEPARTS {
            get {
                return ResourceManager.GetString("BUTTON_DEPARTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Favoris.
        /// </summary>
        internal static string BUTTON_FAVORIS {
            get {
                return ResourceManager.GetString("BUTTON_FAVORIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filtrer.
        /// </summary>
        internal static string BUTTON_FILTER {
            get {
                return ResourceManager.GetString("BUTTON_FILTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actualiser.
        /// </summary>
        internal static string BUTTON_REFRESH {
            get {
                return ResourceManager.GetString("BUTTON_REFRESH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher les arrivées.
        /// </summary>
        internal static string BUTTON_SHOW_ARRIVAL {
            get {
                return ResourceManager.GetString("BUTTON_SHOW_ARRIVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher les départs.
        /// </summary>
        internal static string BUTTON_SHOW_DEPARTURE {
            get {
                return ResourceManager.GetString("BUTTON_SHOW_DEPARTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivis.
        /// </summary>
        internal static string BUTTON_SUIVIS {
            get {
                return ResourceManager.GetString("BUTTON_SUIVIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La requête ne semble pas aboutir, réessayez plus tard.
        /// </summary>
        internal static string ERREUR_INDISPONIBLE {
            get {
                return ResourceManager.GetString("ERREUR_INDISPONIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun résultat !.
        /// </summary>
        internal static string ERREUR_NO_RESULT {
            get {
                return ResourceManager.GetString("ERREUR_NO_RESULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le service n&apos;est actuellement pas disponible.
        ///Veuillez vérifier que l&apos;application dispose d&apos;une connexion réseau disponible et essayez ensuite de nouveau..
        /// </summary>
        internal static string ERREUR_NO_SERVICE {
            get {
                return ResourceManager.GetString("ERREUR_NO_SERVICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La recherche semble trop courte, réssayez une fois votre saisie terminée..
        /// </summary>
        internal static string ERREUR_TOO_SHORT {
            get {
                return ResourceManager.GetString("ERREUR_TOO_SHORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur est survenue au niveau de votre requête:
        ///Le service rencontre un problème indiscernable.
        ///Veuillez réessayer plus tard..
        /// </summary>
        internal static string ERREUR_UNSUPPORTED {
            get {
                return ResourceManager.GetString("ERREUR_UNSUPPORTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gares.
        /// </summary>
        internal static string gares {
            get {
                return ResourceManager.GetString("gares", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à À propos.
        /// </summary>
        internal static string HEADER_ABOUT {
            get {
                return ResourceManager.GetString("HEADER_ABOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à INFOTRAFIC.
        /// </summary>
        internal static string HEADER_ACCUEIL {
            get {
                return ResourceManager.GetString("HEADER_ACCUEIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aide.
        /// </summary>
        internal static string HEADER_AIDE {
            get {
                return ResourceManager.GetString("HEADER_AIDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Favoris.
        /// </summary>
        internal static string HEADER_FAVORIS {
            get {
                return ResourceManager.GetString("HEADER_FAVORIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Options.
        /// </summary>
        internal static string HEADER_OPTIONS {
            get {
                return ResourceManager.GetString("HEADER_OPTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Départ .
        /// </summary>
        internal static string HEADER_SELECTION_GARE_ARRIVEE {
            get {
                return ResourceManager.GetString("HEADER_SELECTION_GARE_ARRIVEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Départ .
        /// </summary>
        internal static string HEADER_SELECTION_GARE_DEPART {
            get {
                return ResourceManager.GetString("HEADER_SELECTION_GARE_DEPART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Départ .
        /// </summary>
        internal static string HEADER_SELECTION_VILLE_DEPART {
            get {
                return ResourceManager.GetString("HEADER_SELECTION_VILLE_DEPART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivi.
        /// </summary>
        internal static string HEADER_SUIVI {
            get {
                return ResourceManager.GetString("HEADER_SUIVI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrivées à .
        /// </summary>
        internal static string HEADER_TRAINS_ARRIVEE {
            get {
                return ResourceManager.GetString("HEADER_TRAINS_ARRIVEE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Départs de .
        /// </summary>
        internal static string HEADER_TRAINS_DEPART {
            get {
                return ResourceManager.GetString("HEADER_TRAINS_DEPART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transilien.
        /// </summary>
        internal static string HEADER_TRANSILIEN {
            get {
                return ResourceManager.GetString("HEADER_TRANSILIEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon notification {
            get {
                object obj = ResourceManager.GetObject("notification", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Appuyez sur le bouton Filtrer ou saisissez le nom de la gare..
        /// </summary>
        internal static string STATUS_CHOICE {
            get {
                return ResourceManager.GetString("STATUS_CHOICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour en cours...
        /// </summary>
        internal static string STATUS_REFRESHING {
            get {
                return ResourceManager.GetString("STATUS_REFRESHING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cliquez sur un résultat pour suivre un train..
        /// </summary>
        internal static string STATUS_RESULTS {
            get {
                return ResourceManager.GetString("STATUS_RESULTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche en cours...
        /// </summary>
        internal static string STATUS_SEARCHING {
            get {
                return ResourceManager.GetString("STATUS_SEARCHING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Time_32 {
            get {
                object obj = ResourceManager.GetObject("Time_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Time_32_red {
            get {
                object obj = ResourceManager.GetObject("Time_32_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Time_64 {
            get {
                object obj = ResourceManager.GetObject("Time_64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Recherche une ressource localisée de type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Time_64_red {
            get {
                object obj = ResourceManager.GetObject("Time_64_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
