namespace Keikoku_Kitutuki_App.Properties {
    using System;

    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Keikoku_Kitutuki_App.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap No1_on_01 {
            get {
                object obj = ResourceManager.GetObject("No1_on_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap No2_on_01 {
            get {
                object obj = ResourceManager.GetObject("No2_on_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap No3_on_01 {
            get {
                object obj = ResourceManager.GetObject("No3_on_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap No4_on_01 {
            get {
                object obj = ResourceManager.GetObject("No4_on_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap No5_on_01 {
            get {
                object obj = ResourceManager.GetObject("No5_on_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Mail_on_01 {
            get {
                object obj = ResourceManager.GetObject("Mail_on_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap No1_off_01 {
            get {
                object obj = ResourceManager.GetObject("No1_off_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap No2_off_01 {
            get {
                object obj = ResourceManager.GetObject("No2_off_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap No3_off_01 {
            get {
                object obj = ResourceManager.GetObject("No3_off_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap No4_off_01 {
            get {
                object obj = ResourceManager.GetObject("No4_off_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap No5_off_01 {
            get {
                object obj = ResourceManager.GetObject("No5_off_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Mail_off_01 {
            get {
                object obj = ResourceManager.GetObject("Mail_off_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap denngenn_01 {
            get {
                object obj = ResourceManager.GetObject("denngenn_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap denngenn_on_01 {
            get {
                object obj = ResourceManager.GetObject("denngenn_on_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap connect_off {
            get {
                object obj = ResourceManager.GetObject("connect_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap connect_on {
            get {
                object obj = ResourceManager.GetObject("connect_on", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LTE_antenna_00 {
            get {
                object obj = ResourceManager.GetObject("LTE_antenna_00", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LTE_antenna_01 {
            get {
                object obj = ResourceManager.GetObject("LTE_antenna_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LTE_antenna_02 {
            get {
                object obj = ResourceManager.GetObject("LTE_antenna_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LTE_antenna_03 {
            get {
                object obj = ResourceManager.GetObject("LTE_antenna_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
