namespace RenreZa.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RenreZa.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap _00006
        {
            get { object obj = ResourceManager.GetObject("00006", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _00047
        {
            get { object obj = ResourceManager.GetObject("00047", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _00142
        {
            get { object obj = ResourceManager.GetObject("00142", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _00177
        {
            get { object obj = ResourceManager.GetObject("00177", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _00178
        {
            get { object obj = ResourceManager.GetObject("00178", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _00217
        {
            get { object obj = ResourceManager.GetObject("00217", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _00418
        {
            get { object obj = ResourceManager.GetObject("00418", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _00420
        {
            get { object obj = ResourceManager.GetObject("00420", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _00545
        {
            get { object obj = ResourceManager.GetObject("00545", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _00566
        {
            get { object obj = ResourceManager.GetObject("00566", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _00608
        {
            get { object obj = ResourceManager.GetObject("00608", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _00748
        {
            get { object obj = ResourceManager.GetObject("00748", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _01894
        {
            get { object obj = ResourceManager.GetObject("01894", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _02648
        {
            get { object obj = ResourceManager.GetObject("02648", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _02649
        {
            get { object obj = ResourceManager.GetObject("02649", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _02650
        {
            get { object obj = ResourceManager.GetObject("02650", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _03167
        {
            get { object obj = ResourceManager.GetObject("03167", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _03823
        {
            get { object obj = ResourceManager.GetObject("03823", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _03850
        {
            get { object obj = ResourceManager.GetObject("03850", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _04266
        {
            get { object obj = ResourceManager.GetObject("04266", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _06348
        {
            get { object obj = ResourceManager.GetObject("06348", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _07147
        {
            get { object obj = ResourceManager.GetObject("07147", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _07177
        {
            get { object obj = ResourceManager.GetObject("07177", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _07178
        {
            get { object obj = ResourceManager.GetObject("07178", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _07181
        {
            get { object obj = ResourceManager.GetObject("07181", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _07431
        {
            get { object obj = ResourceManager.GetObject("07431", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _07683
        {
            get { object obj = ResourceManager.GetObject("07683", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _07897
        {
            get { object obj = ResourceManager.GetObject("07897", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _09023
        {
            get { object obj = ResourceManager.GetObject("09023", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _09135
        {
            get { object obj = ResourceManager.GetObject("09135", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _09524
        {
            get { object obj = ResourceManager.GetObject("09524", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _45_32x32
        {
            get { object obj = ResourceManager.GetObject("45_32x32", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap _lock
        {
            get { object obj = ResourceManager.GetObject("lock", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap aboutsoft
        {
            get { object obj = ResourceManager.GetObject("aboutsoft", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap AIBUS
        {
            get { object obj = ResourceManager.GetObject("AIBUS", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap AIBUSSET1
        {
            get { object obj = ResourceManager.GetObject("AIBUSSET1", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap alm1
        {
            get { object obj = ResourceManager.GetObject("alm1", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap alm2
        {
            get { object obj = ResourceManager.GetObject("alm2", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap alm3
        {
            get { object obj = ResourceManager.GetObject("alm3", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap applay_button1
        {
            get { object obj = ResourceManager.GetObject("applay_button1", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap applay_button2
        {
            get { object obj = ResourceManager.GetObject("applay_button2", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap application_view_icons
        {
            get { object obj = ResourceManager.GetObject("application_view_icons", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap autobg
        {
            get { object obj = ResourceManager.GetObject("autobg", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap autobg2
        {
            get { object obj = ResourceManager.GetObject("autobg2", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap boli
        {
            get { object obj = ResourceManager.GetObject("boli", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap boli_xiao
        {
            get { object obj = ResourceManager.GetObject("boli_xiao", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap button_Down
        {
            get { object obj = ResourceManager.GetObject("button_Down", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap button_Down1
        {
            get { object obj = ResourceManager.GetObject("button_Down1", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap button_Down2
        {
            get { object obj = ResourceManager.GetObject("button_Down2", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap button_Set
        {
            get { object obj = ResourceManager.GetObject("button_Set", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap button_Set1
        {
            get { object obj = ResourceManager.GetObject("button_Set1", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap button_Set2
        {
            get { object obj = ResourceManager.GetObject("button_Set2", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap button_Up
        {
            get { object obj = ResourceManager.GetObject("button_Up", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap button_Up1
        {
            get { object obj = ResourceManager.GetObject("button_Up1", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap button_Up2
        {
            get { object obj = ResourceManager.GetObject("button_Up2", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap buttonbg
        {
            get { object obj = ResourceManager.GetObject("buttonbg", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap ChartTrendline
        {
            get { object obj = ResourceManager.GetObject("ChartTrendline", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap cjtemp
        {
            get { object obj = ResourceManager.GetObject("cjtemp", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap combg
        {
            get { object obj = ResourceManager.GetObject("combg", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap ConditionalFormattingDataBarsGallery
        {
            get { object obj = ResourceManager.GetObject("ConditionalFormattingDataBarsGallery", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap CreateTable
        {
            get { object obj = ResourceManager.GetObject("CreateTable", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap dontFileSave
        {
            get { object obj = ResourceManager.GetObject("dontFileSave", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap FrameSaveCurrentAs
        {
            get { object obj = ResourceManager.GetObject("FrameSaveCurrentAs", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap GroupPlay
        {
            get { object obj = ResourceManager.GetObject("GroupPlay", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static string IDD_SOFTNAME
        {
            get { return ResourceManager.GetString("IDD_SOFTNAME", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap led0
        {
            get { object obj = ResourceManager.GetObject("led0", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap led1
        {
            get { object obj = ResourceManager.GetObject("led1", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap led2
        {
            get { object obj = ResourceManager.GetObject("led2", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap led3
        {
            get { object obj = ResourceManager.GetObject("led3", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap leftbg
        {
            get { object obj = ResourceManager.GetObject("leftbg", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap leftbgm
        {
            get { object obj = ResourceManager.GetObject("leftbgm", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap loading
        {
            get { object obj = ResourceManager.GetObject("loading", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap loading2
        {
            get { object obj = ResourceManager.GetObject("loading2", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap meterlist
        {
            get { object obj = ResourceManager.GetObject("meterlist", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap OutlineViewClose
        {
            get { object obj = ResourceManager.GetObject("OutlineViewClose", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap report_magnify
        {
            get { object obj = ResourceManager.GetObject("report_magnify", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap search_button1
        {
            get { object obj = ResourceManager.GetObject("search_button1", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap search_button2
        {
            get { object obj = ResourceManager.GetObject("search_button2", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap serialport
        {
            get { object obj = ResourceManager.GetObject("serialport", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap stopsearch_button1
        {
            get { object obj = ResourceManager.GetObject("stopsearch_button1", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap stopsearch_button2
        {
            get { object obj = ResourceManager.GetObject("stopsearch_button2", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap toolmeter
        {
            get { object obj = ResourceManager.GetObject("toolmeter", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap toolPuse
        {
            get { object obj = ResourceManager.GetObject("toolPuse", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap toolsearch
        {
            get { object obj = ResourceManager.GetObject("toolsearch", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap toolselect
        {
            get { object obj = ResourceManager.GetObject("toolselect", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap toolset
        {
            get { object obj = ResourceManager.GetObject("toolset", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap toolwav
        {
            get { object obj = ResourceManager.GetObject("toolwav", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }

        internal static global::System.Drawing.Bitmap XMT_JK418
        {
            get { object obj = ResourceManager.GetObject("XMT-JK418", resourceCulture); return ((global::System.Drawing.Bitmap)(obj)); }
        }
    }
}
