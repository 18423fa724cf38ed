namespace CameraControllerUpdater.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // 此類別是自動產生的，是透過 StronglyTypedResourceBuilder
    // 類別透過像是 ResGen 或 Visual Studio 的工具。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後
    // 重新執行 ResGen (以 /str 選項)，或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   傳回這個類別所使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CameraControllerUpdater.Properties.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對
        ///   所有資源查閱執行對照。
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
        ///   查詢類似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 型別本機資源。
        /// </summary>
        internal static System.Drawing.Bitmap btn_a_d_property_blue__status_disable {
            get {
                object obj = ResourceManager.GetObject("btn_a_d_property_blue__status_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 型別本機資源。
        /// </summary>
        internal static System.Drawing.Bitmap btn_a_d_property_blue__status_disable_2x {
            get {
                object obj = ResourceManager.GetObject("btn_a_d_property_blue__status_disable_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 型別本機資源。
        /// </summary>
        internal static System.Drawing.Bitmap btn_a_h_property_blue__status_hover {
            get {
                object obj = ResourceManager.GetObject("btn_a_h_property_blue__status_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 型別本機資源。
        /// </summary>
        internal static System.Drawing.Bitmap btn_a_h_property_blue__status_hover_2x {
            get {
                object obj = ResourceManager.GetObject("btn_a_h_property_blue__status_hover_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 型別本機資源。
        /// </summary>
        internal static System.Drawing.Bitmap btn_a_n_property_blue__status_normal {
            get {
                object obj = ResourceManager.GetObject("btn_a_n_property_blue__status_normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 型別本機資源。
        /// </summary>
        internal static System.Drawing.Bitmap btn_a_n_property_blue__status_normal_2x {
            get {
                object obj = ResourceManager.GetObject("btn_a_n_property_blue__status_normal_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 型別本機資源。
        /// </summary>
        internal static System.Drawing.Bitmap btn_a_p_property_blue__status_pressed {
            get {
                object obj = ResourceManager.GetObject("btn_a_p_property_blue__status_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 型別本機資源。
        /// </summary>
        internal static System.Drawing.Bitmap btn_a_p_property_blue__status_pressed_2x {
            get {
                object obj = ResourceManager.GetObject("btn_a_p_property_blue__status_pressed_2x", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 型別本機資源。
        /// </summary>
        internal static System.Drawing.Bitmap downloading {
            get {
                object obj = ResourceManager.GetObject("downloading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Icon 的 System.Drawing.Icon 型別本機資源。
        /// </summary>
        internal static System.Drawing.Icon Teltavex_Camera_Controller_icon {
            get {
                object obj = ResourceManager.GetObject("Teltavex_Camera_Controller_icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Icon 的 System.Drawing.Icon 型別本機資源。
        /// </summary>
        internal static System.Drawing.Icon Velvito_Cameras_Icon {
            get {
                object obj = ResourceManager.GetObject("Velvito_Cameras_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
