    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class ResourceImages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager GetResourceManager() {
            if (object.ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AltaNo.Properties.Resources", typeof(ResourceImages).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }

        internal static global::System.Globalization.CultureInfo GetResourceCulture() {
            return resourceCulture;
        }

        internal static void SetResourceCulture(global::System.Globalization.CultureInfo value) {
            resourceCulture = value;
        }

        internal static System.Drawing.Bitmap GetBitmap01() {
            object obj = GetResourceManager().GetObject("_reproductionmode_combo", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap GetBitmap02() {
            object obj = GetResourceManager().GetObject("iconvideoex16x161", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }

        internal static System.Drawing.Bitmap GetBitmap03() {
            object obj = GetResourceManager().GetObject("iconvideoex32x32", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }

        internal static System.Drawing.Bitmap GetBitmap04() {
            object obj = GetResourceManager().GetObject("iconvideoex32x324", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap GetBitmap05() {
            object obj = GetResourceManager().GetObject("istockphoto_174441018_1024x10244", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap GetBitmap06() {
            object obj = GetResourceManager().GetObject("iStockphoto_DontuseSRT", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap GetBitmap07() {
            object obj = GetResourceManager().GetObject("iStockphoto_DontuseSRT16", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap GetBitmap08() {
            object obj = GetResourceManager().GetObject("iStockphoto_DontuseSRT32", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap GetBitmap09() {
            object obj = GetResourceManager().GetObject("iStockphoto_DontuseSRT427", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap GetBitmap10() {
            object obj = GetResourceManager().GetObject("iStockphoto_dontuseSRT4271", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap GetBitmap11() {
            object obj = GetResourceManager().GetObject("iStockphoto_dontuseSRT427412", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap GetBitmap12() {
            object obj = GetResourceManager().GetObject("iStockphoto_dontuseSRT42741221", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap GetBitmap13() {
            object obj = GetResourceManager().GetObject("iStockphoto_dontuseSRT427417", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap GetBitmap14() {
            object obj = GetResourceManager().GetObject("iStockphoto_dontuseSRT427416", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
        
        internal static System.Drawing.Bitmap GetBitmap15() {
            object obj = GetResourceManager().GetObject("video", resourceCulture);
            return ((System.Drawing.Bitmap)(obj));
        }
    }
