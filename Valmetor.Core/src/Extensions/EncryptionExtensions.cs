namespace Valmetor
{
    /// <summary>
    /// The stored form of a customer's phone. It is deterministic, so a customer is found by
    /// comparing the stored value with the encrypted input.
    /// </summary>
    public static class EncryptionExtensions
    {
        public static string EncryptPhone(this string phone)
        {
            return phone.GetString().Trim().EncryptBase64();
        }

        public static string DecryptPhone(this string cipher)
        {
            try
            {
                return cipher.DecryptBase64();
            }
            catch (System.FormatException)
            {
                return cipher.GetString();
            }
        }
    }
}
