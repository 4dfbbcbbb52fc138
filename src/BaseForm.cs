/*
 * Provides a common DevExpress form base. It records the primary screen size at construction,
 * sorts it into one of three resolution layouts kept in static flags, and offers sizing and
 * centring helpers plus small formatters for plate and money text. Static properties hold state
 * shared by every form in the process: the current operator and station models, a page id and a
 * page size. When the static IsPageLoad flag is true, each form's Load event looks up a page id
 * from its runtime type name and stores it in the shared PageID.
 */
namespace Commons.Forms
{
    using ACS_Parking.BLL;
    using ACS_Parking.Model;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class BaseForm : XtraForm
    {
        private IContainer components = null;
        /// <summary>
        /// Folder paths under the application's startup directory, built once for each form
        /// instance.
        /// </summary>
        public string dir_scj = (Application.StartupPath + @"\ftpInfo\scj");
        public string dir_sfj = (Application.StartupPath + @"\ftpInfo\sfj");
        /// <summary>
        /// Every constructor writes these static layout flags, so the most recently created form
        /// decides their values for the whole process.
        /// </summary>
        public static bool Is1440And900 = false;
        public static bool Is1600And900 = false;
        public static bool Is1920And1080 = true;
        public static bool IsPageLoad = false;
        public static string AlarmItemTypeName = "通道警报类型";
        public static string AmountItemTypeName = "费用类型";
        public static string ComboBoxSelectAll = "----所有----";
        public static string ComboBoxSelectFirst = "----请选择----";
        /// <summary>
        /// The full primary screen size is read once when the instance is built and drives the
        /// layout flags and SetSize. workWidth and workHeigth exclude the taskbar and are used by
        /// SetLocation.
        /// </summary>
        public int heigth = Screen.PrimaryScreen.Bounds.Height;
        public static string LedTypeItemTypeName = "条屏类型";
        /// <summary>
        /// Shared across all forms; they start as empty instances, so reads return a non-null model
        /// until null is assigned.
        /// </summary>
        private static ACS_Parking.Model.pb_operator model_operator = new ACS_Parking.Model.pb_operator();
        private static ACS_Parking.Model.pb_mstation model_mstation = new ACS_Parking.Model.pb_mstation();
        public static string OperWayItemTypeName = "开闸方式";
        /// <summary>
        /// PageID starts at 0 and is replaced only by a positive id from GetPageID. PageSize starts
        /// at 0 and is not set anywhere in this class.
        /// </summary>
        private static int pageID = 0;
        private static int pageSize;

        public static ACS_Parking.Model.pb_operator Model_operator {
            get {
                return model_operator;
            }
            set {
                model_operator = value;
            }
        }

        public static ACS_Parking.Model.pb_mstation Model_mstation {
            get {
                return model_mstation;
            }
            set {
                model_mstation = value;
            }
        }

        public static int PageID {
            get {
                return pageID;
            }
            set {
                pageID = value;
            }
        }
        public static int PageSize {
            get {
                return pageSize;
            }
            set {
                pageSize = value;
            }
        }
        public int width = Screen.PrimaryScreen.Bounds.Width;
        public int workHeigth = Screen.PrimaryScreen.WorkingArea.Height;
        public int workWidth = Screen.PrimaryScreen.WorkingArea.Width;

        public BaseForm()
        {
            this.InitializeComponent();
            Load += new EventHandler(this.BaseForm_Load);
            // The property is set through the class rather than an instance, so the delay applies
            // process-wide and is written again whenever any form is constructed.
            RepositoryItem.EditValueChangedFiringDelay = 999999;
            // Any screen wider than 1440 and taller than 900 counts as the 1920x1080 layout, e.g.
            // 1600x1050; one wider than 1440 and 900 high, e.g. 1600x900, counts as the 1600x900
            // layout.
            if ((this.width > 1440) && (this.heigth > 900))
            {
                Is1920And1080 = true;
            }
            else
            {
                Is1920And1080 = false;
                if ((this.width > 1600) && (this.heigth > 900))
                {
                    Is1600And900 = false;
                }
                else if ((this.width > 1440) && (this.heigth >= 900))
                {
                    Is1440And900 = false;
                    Is1600And900 = true;
                }
                else
                {
                    Is1440And900 = true;
                }
            }
        }

        private void BaseForm_Load(object sender, EventArgs e)
        {
            // The page id is looked up only if the shared flag is already set when the form loads.
            if (IsPageLoad)
            {
                this.GetPageID();
            }
        }

        /// <summary>
        /// Codes starting with "openid" become the same no-plate text that IsNoPlate checks for.
        /// Null and empty input come back unchanged, and every other code passes through as is.
        /// </summary>
        public string GetDisPlayCarCode(string carCode)
        {
            string str = carCode;
            if (string.IsNullOrEmpty(carCode))
            {
                return str;
            }
            if (carCode.StartsWith("openid"))
            {
                str = "无车牌";
            }
            return str;
        }

        public void GetPageID()
        {
            // Strips everything up to and including the first dot of the runtime type's full name,
            // so Commons.Forms.frmShowImage becomes Forms.frmShowImage. A name with no dot gives
            // IndexOf -1, so index is 0 and the whole name is used as the lookup key.
            string fullName = base.GetType().FullName;
            int index = fullName.IndexOf('.') + 1;
            string pageName = fullName.Substring(index, fullName.Length - index);
            ACS_Parking.BLL.pb_pagemenu pagemenu = new ACS_Parking.BLL.pb_pagemenu();
            int id = pagemenu.Get_PageID(pageName);
            // A zero or negative result leaves the previous shared PageID in place.
            if (id > 0)
            {
                PageID = id;
            }
        }

        public string GetShowMoneyText(decimal money)
        {
            // Rounds to two places and drops a zero fraction. For example, 12.00 gives "12"; 12.0
            // gives "12.0" and then "12"; 12.50 stays "12.50".
            string str = Math.Round(money, 2).ToString().Replace(".00", "");
            if (str.EndsWith(".0"))
            {
                str = str.Replace(".0", "");
            }
            return str;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseForm));
            base.SuspendLayout();
            base.Appearance.BackColor = Color.FromArgb(235, 236, 239);
            base.Appearance.Options.UseBackColor = true;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(392, 237);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "BaseForm";
            Load += new EventHandler(BaseForm_Load);
            base.ResumeLayout(false);
        }
        public bool IsNoPlate(string carCode)
        {
            // An exact, case-sensitive match against the text that GetDisPlayCarCode substitutes;
            // null gives false.
            return "无车牌".Equals(carCode);
        }

        /// <summary>
        /// Type 0 centres the form in the primary screen's working area; any other type centres it
        /// over the rectangle given by mainLocation and mainSize. For example, a working width of
        /// 1920 and a form width of 800 give x = 960 - 400 = 560.
        /// </summary>
        public void SetLocation(Point mainLocation, Size mainSize, int type)
        {
            int x;
            int y;
            if (type == 0)
            {
                x = (this.workWidth / 2) - (base.Size.Width / 2);
                y = (this.workHeigth / 2) - (base.Size.Height / 2);
                base.Location = new Point(x, y);
            }
            else
            {
                // Offsets are relative to mainLocation. For example, a 1000-wide main form at x
                // 100 with an 800-wide form gives x = 100 + 500 - 400 = 200.
                x = mainLocation.X + ((mainSize.Width / 2) - (base.Size.Width / 2));
                y = mainLocation.Y + ((mainSize.Height / 2) - (base.Size.Height / 2));
                base.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// Screens narrower than 1000, or a type outside 0–2, return false and leave the size
        /// untouched. Type 0 uses 85% of the screen, so 1920x1080 becomes 1632x918. Type 1 uses 85%
        /// of the given size, and type 2 uses 30% of its width and 85% of its height.
        /// </summary>
        public bool SetSize(Size size, int type)
        {
            int width = 0;
            int heigth = 0;
            if ((this.width > 1024) && (type == 0))
            {
                // Convert.ToInt32 rounds to the nearest integer, with halves going to even. For
                // example, 1366 * 0.85 = 1161.1 gives 1161.
                width = Convert.ToInt32(this.width * 0.85);
                heigth = Convert.ToInt32(this.heigth * 0.85);
            }
            else if (((this.width <= 1024) && (this.width >= 1000)) && (type == 0))
            {
                width = Convert.ToInt32(this.width * 0.85);
                heigth = Convert.ToInt32(this.heigth * 0.85);
            }
            else if ((this.width > 1024) && (type == 1))
            {
                width = Convert.ToInt32(size.Width * 0.85);
                heigth = Convert.ToInt32(size.Height * 0.85);
            }
            else if (((this.width <= 1024) && (this.width >= 1000)) && (type == 1))
            {
                width = Convert.ToInt32(size.Width * 0.85);
                heigth = Convert.ToInt32(size.Height * 0.85);
            }
            else if ((this.width > 1024) && (type == 2))
            {
                // For example, width 1000 and height 600 give a 300x510 form.
                width = Convert.ToInt32(size.Width * 0.3);
                heigth = Convert.ToInt32(size.Height * 0.85);
            }
            else if (((this.width <= 1024) && (this.width >= 1000)) && (type == 2))
            {
                width = Convert.ToInt32(size.Width * 0.3);
                heigth = Convert.ToInt32(size.Height * 0.85);
            }
            else
            {
                return false;
            }
            if ((width != 0) && (heigth != 0))
            {
                base.Size = new Size(width, heigth);
            }
            else
            {
                // Used when the scaled width or height comes out as 0, e.g. a zero-width size
                // under type 1 or 2.
                base.Size = size;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {   if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
