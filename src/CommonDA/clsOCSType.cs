namespace CommonDA
{
    /// <summary>
    /// OCS types as stored in GA45MP.A45OCST and GAENMP.AENOCST.
    /// </summary>
    public static class clsOCSType
    {
        public const string MCC = "MCC";
    }
}
