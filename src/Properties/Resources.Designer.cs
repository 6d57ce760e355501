using System.Drawing;
using System.Resources;

namespace Dungeons.Properties
{
    /// <summary>
    /// The images of Resources.resx, one property each.
    /// </summary>
    internal class Resources
    {
        static ResourceManager resourceManager = new ResourceManager("Dungeons.Properties.Resources", typeof(Resources).Assembly);

        internal static ResourceManager ResourceManager
        {
            get { return resourceManager; }
        }

        internal static Bitmap bat1 { get { return (Bitmap)ResourceManager.GetObject("bat1"); } }
        internal static Bitmap bat2 { get { return (Bitmap)ResourceManager.GetObject("bat2"); } }
        internal static Bitmap bat3 { get { return (Bitmap)ResourceManager.GetObject("bat3"); } }
        internal static Bitmap bat4 { get { return (Bitmap)ResourceManager.GetObject("bat4"); } }
        internal static Bitmap bat5 { get { return (Bitmap)ResourceManager.GetObject("bat5"); } }
        internal static Bitmap floor { get { return (Bitmap)ResourceManager.GetObject("floor"); } }
        internal static Bitmap ghostleft1 { get { return (Bitmap)ResourceManager.GetObject("ghostleft1"); } }
        internal static Bitmap ghostleft2 { get { return (Bitmap)ResourceManager.GetObject("ghostleft2"); } }
        internal static Bitmap ghostleft3 { get { return (Bitmap)ResourceManager.GetObject("ghostleft3"); } }
        internal static Bitmap ghostleft4 { get { return (Bitmap)ResourceManager.GetObject("ghostleft4"); } }
        internal static Bitmap ghostleft5 { get { return (Bitmap)ResourceManager.GetObject("ghostleft5"); } }
        internal static Bitmap ghostleft6 { get { return (Bitmap)ResourceManager.GetObject("ghostleft6"); } }
        internal static Bitmap ghostleft7 { get { return (Bitmap)ResourceManager.GetObject("ghostleft7"); } }
        internal static Bitmap ghostleft8 { get { return (Bitmap)ResourceManager.GetObject("ghostleft8"); } }
        internal static Bitmap ghostright1 { get { return (Bitmap)ResourceManager.GetObject("ghostright1"); } }
        internal static Bitmap ghostright2 { get { return (Bitmap)ResourceManager.GetObject("ghostright2"); } }
        internal static Bitmap ghostright3 { get { return (Bitmap)ResourceManager.GetObject("ghostright3"); } }
        internal static Bitmap ghostright4 { get { return (Bitmap)ResourceManager.GetObject("ghostright4"); } }
        internal static Bitmap ghostright5 { get { return (Bitmap)ResourceManager.GetObject("ghostright5"); } }
        internal static Bitmap ghostright6 { get { return (Bitmap)ResourceManager.GetObject("ghostright6"); } }
        internal static Bitmap ghostright7 { get { return (Bitmap)ResourceManager.GetObject("ghostright7"); } }
        internal static Bitmap ghostright8 { get { return (Bitmap)ResourceManager.GetObject("ghostright8"); } }
        internal static Bitmap grimreaperleft1 { get { return (Bitmap)ResourceManager.GetObject("grimreaperleft1"); } }
        internal static Bitmap grimreaperleft2 { get { return (Bitmap)ResourceManager.GetObject("grimreaperleft2"); } }
        internal static Bitmap grimreaperleft3 { get { return (Bitmap)ResourceManager.GetObject("grimreaperleft3"); } }
        internal static Bitmap grimreaperleft4 { get { return (Bitmap)ResourceManager.GetObject("grimreaperleft4"); } }
        internal static Bitmap magic1 { get { return (Bitmap)ResourceManager.GetObject("magic1"); } }
        internal static Bitmap magic2 { get { return (Bitmap)ResourceManager.GetObject("magic2"); } }
        internal static Bitmap magic3 { get { return (Bitmap)ResourceManager.GetObject("magic3"); } }
        internal static Bitmap magic4 { get { return (Bitmap)ResourceManager.GetObject("magic4"); } }
        internal static Bitmap magic5 { get { return (Bitmap)ResourceManager.GetObject("magic5"); } }
        internal static Bitmap magic6 { get { return (Bitmap)ResourceManager.GetObject("magic6"); } }
        internal static Bitmap nbat1 { get { return (Bitmap)ResourceManager.GetObject("nbat1"); } }
        internal static Bitmap nbat2 { get { return (Bitmap)ResourceManager.GetObject("nbat2"); } }
        internal static Bitmap sbat1 { get { return (Bitmap)ResourceManager.GetObject("sbat1"); } }
        internal static Bitmap sbat2 { get { return (Bitmap)ResourceManager.GetObject("sbat2"); } }
        internal static Bitmap stonewall { get { return (Bitmap)ResourceManager.GetObject("stonewall"); } }
        internal static Bitmap tchest1 { get { return (Bitmap)ResourceManager.GetObject("tchest1"); } }
        internal static Bitmap tchest2 { get { return (Bitmap)ResourceManager.GetObject("tchest2"); } }
        internal static Bitmap tchest3 { get { return (Bitmap)ResourceManager.GetObject("tchest3"); } }
        internal static Bitmap vbat1 { get { return (Bitmap)ResourceManager.GetObject("vbat1"); } }
        internal static Bitmap vbat2 { get { return (Bitmap)ResourceManager.GetObject("vbat2"); } }
        internal static Bitmap vbat3 { get { return (Bitmap)ResourceManager.GetObject("vbat3"); } }
        internal static Bitmap vbat4 { get { return (Bitmap)ResourceManager.GetObject("vbat4"); } }
        internal static Bitmap vbat5 { get { return (Bitmap)ResourceManager.GetObject("vbat5"); } }
        internal static Bitmap vbat6 { get { return (Bitmap)ResourceManager.GetObject("vbat6"); } }
        internal static Bitmap vbat7 { get { return (Bitmap)ResourceManager.GetObject("vbat7"); } }
        internal static Bitmap vbat8 { get { return (Bitmap)ResourceManager.GetObject("vbat8"); } }
        internal static Bitmap water64x64_1 { get { return (Bitmap)ResourceManager.GetObject("water64x64_1"); } }
        internal static Bitmap water64x64_10 { get { return (Bitmap)ResourceManager.GetObject("water64x64_10"); } }
        internal static Bitmap water64x64_11 { get { return (Bitmap)ResourceManager.GetObject("water64x64_11"); } }
        internal static Bitmap water64x64_12 { get { return (Bitmap)ResourceManager.GetObject("water64x64_12"); } }
        internal static Bitmap water64x64_13 { get { return (Bitmap)ResourceManager.GetObject("water64x64_13"); } }
        internal static Bitmap water64x64_14 { get { return (Bitmap)ResourceManager.GetObject("water64x64_14"); } }
        internal static Bitmap water64x64_15 { get { return (Bitmap)ResourceManager.GetObject("water64x64_15"); } }
        internal static Bitmap water64x64_16 { get { return (Bitmap)ResourceManager.GetObject("water64x64_16"); } }
        internal static Bitmap water64x64_17 { get { return (Bitmap)ResourceManager.GetObject("water64x64_17"); } }
        internal static Bitmap water64x64_18 { get { return (Bitmap)ResourceManager.GetObject("water64x64_18"); } }
        internal static Bitmap water64x64_19 { get { return (Bitmap)ResourceManager.GetObject("water64x64_19"); } }
        internal static Bitmap water64x64_2 { get { return (Bitmap)ResourceManager.GetObject("water64x64_2"); } }
        internal static Bitmap water64x64_20 { get { return (Bitmap)ResourceManager.GetObject("water64x64_20"); } }
        internal static Bitmap water64x64_21 { get { return (Bitmap)ResourceManager.GetObject("water64x64_21"); } }
        internal static Bitmap water64x64_22 { get { return (Bitmap)ResourceManager.GetObject("water64x64_22"); } }
        internal static Bitmap water64x64_23 { get { return (Bitmap)ResourceManager.GetObject("water64x64_23"); } }
        internal static Bitmap water64x64_24 { get { return (Bitmap)ResourceManager.GetObject("water64x64_24"); } }
        internal static Bitmap water64x64_25 { get { return (Bitmap)ResourceManager.GetObject("water64x64_25"); } }
        internal static Bitmap water64x64_26 { get { return (Bitmap)ResourceManager.GetObject("water64x64_26"); } }
        internal static Bitmap water64x64_27 { get { return (Bitmap)ResourceManager.GetObject("water64x64_27"); } }
        internal static Bitmap water64x64_28 { get { return (Bitmap)ResourceManager.GetObject("water64x64_28"); } }
        internal static Bitmap water64x64_29 { get { return (Bitmap)ResourceManager.GetObject("water64x64_29"); } }
        internal static Bitmap water64x64_3 { get { return (Bitmap)ResourceManager.GetObject("water64x64_3"); } }
        internal static Bitmap water64x64_30 { get { return (Bitmap)ResourceManager.GetObject("water64x64_30"); } }
        internal static Bitmap water64x64_31 { get { return (Bitmap)ResourceManager.GetObject("water64x64_31"); } }
        internal static Bitmap water64x64_32 { get { return (Bitmap)ResourceManager.GetObject("water64x64_32"); } }
        internal static Bitmap water64x64_33 { get { return (Bitmap)ResourceManager.GetObject("water64x64_33"); } }
        internal static Bitmap water64x64_34 { get { return (Bitmap)ResourceManager.GetObject("water64x64_34"); } }
        internal static Bitmap water64x64_35 { get { return (Bitmap)ResourceManager.GetObject("water64x64_35"); } }
        internal static Bitmap water64x64_36 { get { return (Bitmap)ResourceManager.GetObject("water64x64_36"); } }
        internal static Bitmap water64x64_37 { get { return (Bitmap)ResourceManager.GetObject("water64x64_37"); } }
        internal static Bitmap water64x64_38 { get { return (Bitmap)ResourceManager.GetObject("water64x64_38"); } }
        internal static Bitmap water64x64_39 { get { return (Bitmap)ResourceManager.GetObject("water64x64_39"); } }
        internal static Bitmap water64x64_4 { get { return (Bitmap)ResourceManager.GetObject("water64x64_4"); } }
        internal static Bitmap water64x64_40 { get { return (Bitmap)ResourceManager.GetObject("water64x64_40"); } }
        internal static Bitmap water64x64_41 { get { return (Bitmap)ResourceManager.GetObject("water64x64_41"); } }
        internal static Bitmap water64x64_42 { get { return (Bitmap)ResourceManager.GetObject("water64x64_42"); } }
        internal static Bitmap water64x64_43 { get { return (Bitmap)ResourceManager.GetObject("water64x64_43"); } }
        internal static Bitmap water64x64_44 { get { return (Bitmap)ResourceManager.GetObject("water64x64_44"); } }
        internal static Bitmap water64x64_45 { get { return (Bitmap)ResourceManager.GetObject("water64x64_45"); } }
        internal static Bitmap water64x64_46 { get { return (Bitmap)ResourceManager.GetObject("water64x64_46"); } }
        internal static Bitmap water64x64_47 { get { return (Bitmap)ResourceManager.GetObject("water64x64_47"); } }
        internal static Bitmap water64x64_48 { get { return (Bitmap)ResourceManager.GetObject("water64x64_48"); } }
        internal static Bitmap water64x64_49 { get { return (Bitmap)ResourceManager.GetObject("water64x64_49"); } }
        internal static Bitmap water64x64_5 { get { return (Bitmap)ResourceManager.GetObject("water64x64_5"); } }
        internal static Bitmap water64x64_50 { get { return (Bitmap)ResourceManager.GetObject("water64x64_50"); } }
        internal static Bitmap water64x64_51 { get { return (Bitmap)ResourceManager.GetObject("water64x64_51"); } }
        internal static Bitmap water64x64_52 { get { return (Bitmap)ResourceManager.GetObject("water64x64_52"); } }
        internal static Bitmap water64x64_53 { get { return (Bitmap)ResourceManager.GetObject("water64x64_53"); } }
        internal static Bitmap water64x64_54 { get { return (Bitmap)ResourceManager.GetObject("water64x64_54"); } }
        internal static Bitmap water64x64_55 { get { return (Bitmap)ResourceManager.GetObject("water64x64_55"); } }
        internal static Bitmap water64x64_56 { get { return (Bitmap)ResourceManager.GetObject("water64x64_56"); } }
        internal static Bitmap water64x64_57 { get { return (Bitmap)ResourceManager.GetObject("water64x64_57"); } }
        internal static Bitmap water64x64_58 { get { return (Bitmap)ResourceManager.GetObject("water64x64_58"); } }
        internal static Bitmap water64x64_59 { get { return (Bitmap)ResourceManager.GetObject("water64x64_59"); } }
        internal static Bitmap water64x64_6 { get { return (Bitmap)ResourceManager.GetObject("water64x64_6"); } }
        internal static Bitmap water64x64_60 { get { return (Bitmap)ResourceManager.GetObject("water64x64_60"); } }
        internal static Bitmap water64x64_7 { get { return (Bitmap)ResourceManager.GetObject("water64x64_7"); } }
        internal static Bitmap water64x64_8 { get { return (Bitmap)ResourceManager.GetObject("water64x64_8"); } }
        internal static Bitmap water64x64_9 { get { return (Bitmap)ResourceManager.GetObject("water64x64_9"); } }
        internal static Bitmap wizard { get { return (Bitmap)ResourceManager.GetObject("wizard"); } }
        internal static Bitmap wizard1 { get { return (Bitmap)ResourceManager.GetObject("wizard1"); } }
        internal static Bitmap wizard2 { get { return (Bitmap)ResourceManager.GetObject("wizard2"); } }
        internal static Bitmap wizard3 { get { return (Bitmap)ResourceManager.GetObject("wizard3"); } }
        internal static Bitmap wizard4 { get { return (Bitmap)ResourceManager.GetObject("wizard4"); } }
        internal static Bitmap wraith1 { get { return (Bitmap)ResourceManager.GetObject("wraith1"); } }
        internal static Bitmap wraith2 { get { return (Bitmap)ResourceManager.GetObject("wraith2"); } }
    }
}
