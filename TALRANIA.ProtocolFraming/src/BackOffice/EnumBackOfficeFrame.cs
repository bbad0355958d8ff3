/*
 * Lists the back office frame types. No member sets a value, so they are numbered from zero in
 * declaration order, from SubscribeClientId 0 to ClientStockWithdraw 42.
 */
namespace TALRANIA.ProtocolFraming.BackOffice
{
    /// <summary>
    /// The different Back Office frame types
    /// </summary>
    public enum EnumBackOfficeFrame : int
    {
        /// <summary>
        /// Inserting, removing or reordering a member changes the number of every member after it.
        /// </summary>
        SubscribeClientId,
        Ready,
        Heartbeat,
        Disconnected,
        Error,
        IsDBConnected,
        RTConnected,
        BOConnected,
        RTDisconnected,
        BODisconnected,
        CopyMaster,
        CopyClientPosition,
        CopyTransaction,
        CopyClosePrice,
        Company,
        Office,
        User,
        Market,
        Board,
        Broker,
        Stock,
        Client,
        ClientPersonal,
        ClientHome,
        ClientCompany,
        ClientAccount,
        ClientFee,
        ClientLimit,
        ClientCash,
        ClientStock,
        /// <summary>
        /// Counting from SubscribeClientId at 0 gives ClientBuyOrder 30 and ClientSellOrder 31.
        /// </summary>
        ClientBuyOrder,
        ClientSellOrder,
        ClientBuyAmmend,
        ClientSellAmmend,
        ClientBuyWithdraw,
        ClientSellWithdraw,
        ClientBuyDone,
        ClientSellDone,
        ClientCashDeposit,
        ClientCashWithdraw,
        ClientCashInterest,
        ClientStockDeposit,
        ClientStockWithdraw
    }
}
