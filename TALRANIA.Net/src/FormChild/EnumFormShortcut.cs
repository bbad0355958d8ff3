namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Tags that Form008 handles through IFormHandleShortcut: the menu and toolbar tags of the
    /// forms whose job the quick order form does in place.
    /// </summary>
    public static class EnumFormDataTreeMenuItemCode
    {
        public const int QuickBuyRG = (int)EnumS21FormType.Form009Buy;
        public const int QuickSellRG = (int)EnumS21FormType.Form010Sell;
        public const int QuickAmend = (int)EnumS21FormType.Form011AmmendBuy;
        public const int QuickWithdraw = (int)EnumS21FormType.Form021Withdraw;
    }

    /// <summary>
    /// Function-key tags a child form handles through IFormHandleShortcut; above the form numbers
    /// (0-999), so no menu tag takes them.
    /// </summary>
    public enum EnumFormFuncKey
    {
        OK = 1000
    }
}
