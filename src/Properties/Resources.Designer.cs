namespace CALVOTRO.Properties {
    /// <summary>
    ///   Een sterk getypte bron waarmee u lokaliseerbare tekenreeksen, enz. kunt opzoeken.
    /// </summary>
    // Deze klasse is automatisch gegenereerd door de klasse StronglyTypedResourceBuilder
    // met behulp van een hulpprogramma als ResGen of Visual Studio.
    // Als u een lid wilt toevoegen of verwijderen, bewerkt u het .ResX-bestand en voert u ResGen
    // opnieuw uit met de optie /str of bouwt u uw VS-project opnieuw.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourneert de door deze klasse gebruikte, in de cache opgeslagen ResourceManager-instantie.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALVOTRO.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overschrijft de CurrentUICulture-eigenschap van de huidige thread voor alle
        ///   toewijzingen van resources met behulp van deze sterk getypte resourceklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap _00_back_01 {
            get {
                object obj = ResourceManager.GetObject("_00_back_01", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap _00_back_02 {
            get {
                object obj = ResourceManager.GetObject("_00_back_02", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap _00_green {
            get {
                object obj = ResourceManager.GetObject("_00_green", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap _00_grey {
            get {
                object obj = ResourceManager.GetObject("_00_grey", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap _00_orange {
            get {
                object obj = ResourceManager.GetObject("_00_orange", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap _00_TU_Logo_180x34 {
            get {
                object obj = ResourceManager.GetObject("_00_QuateNex_180x34", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap _00_white {
            get {
                object obj = ResourceManager.GetObject("_00_white", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap _00_white_50_trans {
            get {
                object obj = ResourceManager.GetObject("_00_white_50_trans", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap _00_white_70_trans {
            get {
                object obj = ResourceManager.GetObject("_00_white_70_trans", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap _01_green {
            get {
                object obj = ResourceManager.GetObject("_01_green", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap _01_grey {
            get {
                object obj = ResourceManager.GetObject("_01_grey", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap _01_orange {
            get {
                object obj = ResourceManager.GetObject("_01_orange", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap _01_white {
            get {
                object obj = ResourceManager.GetObject("_01_white", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap tu_bim_big {
            get {
                object obj = ResourceManager.GetObject("tu_bim_big", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap tu_bim_large {
            get {
                object obj = ResourceManager.GetObject("tu_bim_large", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Zoekt een lokaal aanpassingsresourcebeeld dat gelijk is aan het geselecteerde formaat.
        /// </summary>
        public static global::System.Drawing.Bitmap tu_bim_small {
            get {
                object obj = ResourceManager.GetObject("tu_bim_small", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
