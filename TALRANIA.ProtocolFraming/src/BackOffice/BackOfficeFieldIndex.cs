namespace TALRANIA.ProtocolFraming.BackOffice
{
    // Field slots of the Ready, Company and Office records; UserId takes the last slot, as in
    // every record of this namespace.
    public enum BOReady : int
    {
        ComputerName,
        UserId,
        max_Ready
    }

    public enum BOCompany : int
    {
        Instruction,
        Id,
        Code,
        Name,
        Nickname,
        Address,
        Director,
        MaxLogOnEntry,
        PasswordCharacterType,
        MinimumPasswordLengt,
        ChangePasswordAtFirstLogOn,
        PasswordExpiredDays,
        PasswordExpireLevel,
        UserId,
        max_company
    }

    public enum BOOffice : int
    {
        Instruction,
        OfficeId,
        OfficeName,
        Address,
        City,
        Country,
        Zip,
        Phone,
        Fax,
        Email,
        Manager,
        PaymentInstruction,
        UserId,
        max_Office
    }
}
