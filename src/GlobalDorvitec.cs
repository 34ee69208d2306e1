namespace Dorvitec.Generic
{
    /// <summary>
    /// The signed-in user and shop with the user's module rights, and the settings that every
    /// control reads.
    /// </summary>
    public class GlobalDorvitec
    {
        public string UserID { get; set; }
        public string UserName { get; set; }
        public string ShopID { get; set; }
        public string ShopName { get; set; }

        private RightList _RightListObject = new RightList(new string[0]);

        /// <summary>
        /// The user's module rights; until they are loaded the user holds none.
        /// </summary>
        public RightList RightListObject
        {
            get { return _RightListObject; }
            set { _RightListObject = value; }
        }

        /// <summary>
        /// 客户方式：a checked flag ("1" or "true") picks the reports of the first kind.
        /// </summary>
        public static string CustomerMathod = "";

        /// <summary>
        /// 触摸模式：double-clicking a text box or button edit opens the on-screen keyboard.
        /// </summary>
        public static bool MiteNixMode = false;

        /// <summary>
        /// Double-clicking a memo edit opens the on-screen keyboard.
        /// </summary>
        public static bool TongRuiMode = false;

        /// <summary>
        /// The one on-screen keyboard that is open, if any.
        /// </summary>
        public static ScreenKeyboard.ScreenKeyboard FrmScreeKeyboard = null;
    }
}
