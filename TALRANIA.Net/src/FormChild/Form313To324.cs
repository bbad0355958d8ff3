/*
 * Twelve Form307 windows, each passing a fixed ranking type and a layout setting to Form307's
 * protected constructor. Because the type is not 0, the chooser is hidden, and loadFormTop20 uses
 * the fixed type rather than the chooser index plus one.
 */
namespace TALRANIA.Net.FormChild
{
    // One Top 20 ranking each: BaseFormTop20's type 3 to 14 with the window's own layout setting.
    public class Form313 : Form307
    {
        /// <summary>
        /// Type 3 matches chooser entry index 2, "Active". Form307 unsubscribes it as EnumTop20Type
        /// 67.
        /// </summary>
        public Form313() : base(3, Properties.Settings.Default.Form313Top20ActRG_Stock)
        {
        }
    }

    public class Form314 : Form307
    {
        public Form314() : base(4, Properties.Settings.Default.Form314Top20GainerRG)
        {
        }
    }

    public class Form315 : Form307
    {
        public Form315() : base(5, Properties.Settings.Default.Form315Top20LoserRG)
        {
        }
    }

    public class Form316 : Form307
    {
        public Form316() : base(6, Properties.Settings.Default.Form316Top20PGainerRG)
        {
        }
    }

    public class Form317 : Form307
    {
        public Form317() : base(7, Properties.Settings.Default.Form317Top20PLoserRG)
        {
        }
    }

    public class Form318 : Form307
    {
        /// <summary>
        /// Types from 8 onward are the non-regular rankings. For example, 8 is chooser index 7,
        /// "Volume (Non Regular)".
        /// </summary>
        public Form318() : base(8, Properties.Settings.Default.Form318Top20VolNRG_Stock)
        {
        }
    }

    public class Form319 : Form307
    {
        public Form319() : base(9, Properties.Settings.Default.Form319Top20ValNRG_Stock)
        {
        }
    }

    public class Form320 : Form307
    {
        public Form320() : base(10, Properties.Settings.Default.Form320Top20ActNRG_Stock)
        {
        }
    }

    public class Form321 : Form307
    {
        public Form321() : base(11, Properties.Settings.Default.Form321Top20GainerNRG)
        {
        }
    }

    public class Form322 : Form307
    {
        public Form322() : base(12, Properties.Settings.Default.Form322Top20LoserNRG)
        {
        }
    }

    public class Form323 : Form307
    {
        public Form323() : base(13, Properties.Settings.Default.Form323Top20PGainerNRG)
        {
        }
    }

    public class Form324 : Form307
    {
        public Form324() : base(14, Properties.Settings.Default.Form324Top20PLoserNRG)
        {
        }
    }
}
