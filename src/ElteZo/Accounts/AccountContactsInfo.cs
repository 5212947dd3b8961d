namespace ElteZo
{
    /// <summary>A contact person of an account, as the account forms hand it to their callers.</summary>
    public struct AccountContactsInfo
    {
        public int AccountID;
        public string Cname;
        public int Crow_contactID;
        public string Tell;
    }
}
